/*
 * Runs a background job as soon as the dialog appears and reports its progress there. When
 * is_OF_DB is set, a stored procedure may first move date_start forward. The job then selects the
 * items moved between date_start and date_end and calls sp_update_stowrongcosts for them one by
 * one, followed by a single call to sp_run_StowrongCost_auto_dispose. The caller sets systemdate,
 * date_start, date_end and warehouse_id before showing the form. The worker and the UI thread
 * share two flags: myStop, set when the form closes, and result, set when the run completes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using PluginInterface;

namespace Minovio_Refresh_Cost {
   public class FGetMinovioWrongCosts : FormPlugin {

    //parameters
      public DateTime systemdate;
      /// <summary>
      /// Inclusive lower bound of the item query, which uses &gt;= on int_doc_date; bgw_DoWork may
      /// overwrite it before that query runs.
      /// </summary>
      public DateTime date_start;
      /// <summary>
      /// Inclusive upper bound, compared with &lt;= on int_doc_date.
      /// </summary>
      public DateTime date_end;
      /// <summary>
      /// When NULL.Contains reports this value, DBNull.Value is sent instead, and the query's IS
      /// NULL test then drops the warehouse filter.
      /// </summary>
      public object warehouse_id = DBNull.Value;

      //Local vars
      private bool myStop;
      /// <summary>
      /// Only the last statement of bgw_DoWork sets this, so any early return leaves it false.
      /// </summary>
      private bool result;
      // Items moved in the period (at the warehouse, when one is given); bgw_DoWork checks each for wrong costs.
      private string SQLSelect = "SELECT DISTINCT item_id AS Item_ID FROM dbo.doc_pc WHERE line_id > 0 AND int_doc_date >= @d_start AND int_doc_date <= @d_end AND (@p_i_warehouse_id IS NULL OR wh_id = @p_i_warehouse_id)";

      //winforms
      private IContainer components = null;
      private LabelControl labelControl1;
      private ProgressBar pbw;
      private LabelControl labelControl2;
      private BackgroundWorker bgw;

      public FGetMinovioWrongCosts() => this.InitializeComponent();

      private void FGetMinovioWrongCosts_Load(object sender, EventArgs e) {
      }

      /// <summary>
      /// Starting the work from Shown rather than Load means the progress bar is already on screen
      /// when the first update arrives.
      /// </summary>
      private void FGetMinovioWrongCosts_Shown(object sender, EventArgs e) => this.bgw.RunWorkerAsync();

      /// <summary>
      /// The worker never reads CancellationPending, so myStop is what actually ends it;
      /// CancelAsync only marks the request.
      /// </summary>
      private void FGetMinovioWrongCosts_FormClosed(object sender, FormClosedEventArgs e) {
         if(this.bgw.IsBusy) {
            this.myStop = true;
            this.bgw.CancelAsync();
            this.DialogResult = DialogResult.None;
         }
      }

        #region bgw

        private void bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            //dataset to contain results
            DataSet ds = new DataSet();

            // Only on this kind of database is the start date looked up from cost history before
            // items are selected.
            if (DefaultSettings.is_OF_DB)
            {
                //of db
                //Get CostInfo_History information from start date
                DBRes.AddParam(new SqlParameter("@d_start", SqlDbType.DateTime)).Value = this.date_start;

                if (!NULL.Contains(warehouse_id))
                    DBRes.AddParam(new SqlParameter("@p_i_warehouse_id", SqlDbType.Int)).Value = this.warehouse_id;
                else
                    DBRes.AddParam(new SqlParameter("@p_i_warehouse_id", SqlDbType.Int)).Value = DBNull.Value;

                // The result lands in a table named ds_CostInfo_History, which keeps it apart from
                // the item list that SqlAdap adds later as "Table".
                DBRes.Fill(ds, "sp_join_costinfo_history", "ds_CostInfo_History", CommandType.StoredProcedure, false, this.Conn, null);

                //Refresh start date
                if (ds.Tables["ds_CostInfo_History"].Rows.Count > 0 && !NULL.Contains(ds.Tables["ds_CostInfo_History"].Rows[0][0]))
                {
                    // Replaces the caller's start date with the first cell of the first row, so
                    // the item query below begins from that date instead.
                    this.date_start = Convert.ToDateTime(ds.Tables["ds_CostInfo_History"].Rows[0][0]);
                }
            }


            //Get MinovioWrongCosts data
            System.Data.SqlClient.SqlDataAdapter SqlAdap = new SqlDataAdapter(this.SQLSelect, this.Conn);
            SqlAdap.SelectCommand.Parameters.Add("@d_start", SqlDbType.DateTime).Value = this.date_start;
            SqlAdap.SelectCommand.Parameters.Add("@d_end", SqlDbType.DateTime).Value = this.date_end;
            if (!NULL.Contains(warehouse_id))
                SqlAdap.SelectCommand.Parameters.Add("@p_i_warehouse_id", SqlDbType.Int).Value = this.warehouse_id;
            else
                SqlAdap.SelectCommand.Parameters.Add("@p_i_warehouse_id", SqlDbType.Int).Value = DBNull.Value;

            SqlAdap.SelectCommand.Parameters.Add("@d_date", SqlDbType.DateTime).Value = this.systemdate;
            SqlAdap.SelectCommand.Parameters.Add("@i_user_id", SqlDbType.Int).Value = UserID;
            // 600 seconds, because the item query may scan a long period.
            SqlAdap.SelectCommand.CommandTimeout = 600; //10 min

            try
            {
                // No table name is given, so the rows go into the default table "Table", which the
                // progress and item loop read by that name.
                SqlAdap.Fill(ds);
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                SqlAdap.Dispose();

                // A number of zero or more is treated as an error reported by the server; a
                // negative one as a lost connection, which triggers a reconnect.
                if (ex.Number >= 0)
                {
                    MessageBox.Show("查询单据明细时出错!\n" + ex.Message);
                }
                else
                {
                    SetProcessMsg("数据库连接断开,重新连接");
                    //强行重连

                    try
                    {
                        this.Conn.Close();
                        this.Conn.Open();
                        // DBRes is handed the reopened connection so its later calls use it too.
                        DBRes.conn = Conn;
                    }
                    catch (System.Data.SqlClient.SqlException exb)
                    {
                        SetOrShowErrMsg("数据库连接失败,请稍后重试\n" + exb.Message);
                    }

                    if (this.Conn.State == System.Data.ConnectionState.Open)
                    {
                        MessageBox.Show("数据库重连完成,请重新进行操作");
                    }
                    else
                    {
                        MessageBox.Show("数据库重连失败,请检查数据库服务是否已开启");
                    }
                }
                // The item query failed, so nothing is processed; result stays false and the user
                // must start again.
                return; //退出
            }
            SqlAdap.Dispose();

            if (this.myStop) return; //中止

            //取得记录，处理
            // The bar and its label are set on the UI thread: Mono's controls repaint on the thread that sets them.
            this.Invoke(new Action(() => this.pbw.Value = 0));
            // Each PerformStep adds one, since Step is 1; with 120 items the label counts from 1
            // up to 120.
            this.Invoke(new Action(() => this.pbw.Maximum = ds.Tables["Table"].Rows.Count));

            // One command serves every item, so its parameters are cleared and added again for
            // each row.
            System.Data.SqlClient.SqlCommand Comm = new SqlCommand(string.Empty, Conn);
            Comm.CommandText = "sp_update_stowrongcosts";
            Comm.CommandType = CommandType.StoredProcedure;

            foreach (DataRow dr in ds.Tables["Table"].Rows)
            {
                if (this.myStop) return;
                // The step is taken before the item is sent, so the count shows items started, not
                // items finished.
                this.Invoke(new Action(() => { this.pbw.PerformStep();
                this.labelControl2.Text = "共 " + this.pbw.Maximum.ToString() + " 条,已处理 " + this.pbw.Value.ToString() + " 条"; }));

                // Without this, Add would stack a second set of parameters with the same names
                // onto the reused command.
                Comm.Parameters.Clear();

                if (!NULL.Contains(warehouse_id))
                    Comm.Parameters.Add("@p_i_warehouse_id", SqlDbType.Int).Value = this.warehouse_id;
                else
                    Comm.Parameters.Add("@p_i_warehouse_id", SqlDbType.Int).Value = DBNull.Value;

                // Item_ID is sent as text of at most 50 characters.
                Comm.Parameters.Add("@p_vc_Item_ID", SqlDbType.NVarChar, 50).Value = dr["Item_ID"];

                Comm.Parameters.Add("@d_date", SqlDbType.DateTime).Value = this.systemdate;
                Comm.Parameters.Add("@i_user_id", SqlDbType.Int).Value = UserID;

                // Up to three attempts per item. A server error ends the whole run at once. A lost
                // connection is reopened and the item tried again, and a third failure ends the
                // run whether or not the reopen worked.
                for (int i = 0; i < 3; ++i)
                {
                    //处理3次
                    try
                    {
                        Comm.ExecuteNonQuery();
                        break;   //跳出
                    }
                    catch (System.Data.SqlClient.SqlException exdb)
                    {
                        if (exdb.Number >= 0)
                        {
                            Comm.Parameters.Clear();
                            Comm.Dispose();
                            MessageBox.Show("处理明细时出错!\n" + exdb.Message);
                            return;
                        }
                        //重联接
                        try
                        {
                            this.Conn.Close();
                            this.Conn.Open();
                            DBRes.conn = Conn;
                        }
                        catch (System.Data.SqlClient.SqlException exx)
                        {
                            MessageBox.Show("数据库连接失败,请稍后重试\n" + exx.Message);
                        }

                        if (this.Conn.State != System.Data.ConnectionState.Open)
                        {
                            if (i >= 2)
                            {
                                Comm.Parameters.Clear();
                                Comm.Dispose();
                                MessageBox.Show("数据库连接断开,\n" + exdb.Message);
                                return; //退出
                            }
                            else
                                continue;//继续处理
                        }
                        else
                        {
                            if (i >= 2)
                            {
                                Comm.Parameters.Clear();
                                Comm.Dispose();
                                MessageBox.Show("数据库连接断开,\n" + exdb.Message);
                                return; //退出
                            }
                            else
                                continue;//继续处理
                        }
                    }
                }

                // Checked after each item, so closing the form stops the run between procedure
                // calls, not in the middle of one.
                if (this.myStop) return;
            }


            // After all items, the same command object is reused for one final procedure that
            // takes only the date and user.
            Comm.Parameters.Clear();
            Comm.CommandText = "sp_run_StowrongCost_auto_dispose";
            Comm.Parameters.Add("@d_date", SqlDbType.DateTime).Value = this.systemdate;
            Comm.Parameters.Add("@i_user_id", SqlDbType.Int).Value = UserID;

            // Same rule for errors as the item loop: a server error ends the run at once, and a
            // failed reopen is retried until the third attempt.
            for (int i = 0; i < 3; ++i)
            {
                //处理3次
                try
                {
                    Comm.ExecuteNonQuery();
                }

                catch (System.Data.SqlClient.SqlException ex)
                {
                    if (ex.Number >= 0)
                    {
                        Comm.Parameters.Clear();
                        Comm.Dispose();
                        MessageBox.Show("自动处理状态为待发货的明细时出错!\n" + ex.Message);
                        return;
                    }
                    //重联接
                    try
                    {
                        this.Conn.Close();
                        this.Conn.Open();
                        DBRes.conn = Conn;
                    }
                    catch (System.Data.SqlClient.SqlException exx)
                    {
                        MessageBox.Show("数据库连接失败,请稍后重试\n" + exx.Message);
                    }

                    if (this.Conn.State != System.Data.ConnectionState.Open)
                    {
                        if (i >= 2)
                        {
                            Comm.Parameters.Clear();
                            Comm.Dispose();
                            MessageBox.Show("数据库连接断开,自动处理状态为待发货的明细时出错!\n" + ex.Message);
                            return; //退出
                        }
                        else
                            continue;//继续处理
                    }
                }
                break;
            }


            Comm.Parameters.Clear();
            Comm.Dispose();

            // Reached only after every item and the final procedure have run.
            result = true;
        }

        /// <summary>
        /// Runs on the UI thread. Setting DialogResult to OK or Cancel closes the form when it was
        /// opened with ShowDialog.
        /// </summary>
        private void bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // If the run neither finished nor was stopped, DialogResult is left as it was and an
            // error that ended the work is shown.
            if (result)
            {
                DialogResult = DialogResult.OK;
            }
            else if (this.myStop)
            {
                DialogResult = DialogResult.Cancel;
            }
            else if (e.Error != null)
            {
                // e.Error holds any exception that bgw_DoWork did not catch itself, such as one
                // that is not a SqlException.
                SetOrShowErrMsg(e.Error.Message);
            }
        }
        #endregion

        /// <summary>
        /// Releases the designer components before the base form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

   /// <summary>
   /// Required method for Designer support - do not modify
   /// the contents of this method with the code editor.
   /// </summary>
   private void InitializeComponent() {
         this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
         this.pbw = new System.Windows.Forms.ProgressBar();
         this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
         this.bgw = new System.ComponentModel.BackgroundWorker();
         this.SuspendLayout();
         // 
         // labelControl1
         // 
         this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
         this.labelControl1.Location = new System.Drawing.Point(25, 21);
         this.labelControl1.Name = "labelControl1";
         this.labelControl1.Size = new System.Drawing.Size(297, 26);
         this.labelControl1.TabIndex = 0;
         this.labelControl1.Text = "正在处理原材料进销存数据,稍等...";
         // 
         // pbw
         // 
         this.pbw.Location = new System.Drawing.Point(25, 71);
         this.pbw.Name = "pbw";
         this.pbw.Size = new System.Drawing.Size(297, 10);
         this.pbw.Step = 1;
         this.pbw.TabIndex = 5;
         // 
         // labelControl2
         // 
         this.labelControl2.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
         this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
         this.labelControl2.Location = new System.Drawing.Point(25, 87);
         this.labelControl2.Name = "labelControl2";
         this.labelControl2.Size = new System.Drawing.Size(297, 13);
         this.labelControl2.TabIndex = 6;
         this.labelControl2.Text = "共0条,已处理0条";
         // 
         // bgw
         // 
         this.bgw.WorkerSupportsCancellation = true;
         this.bgw.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgw_DoWork);
         this.bgw.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgw_RunWorkerCompleted);
         // 
         // FGetMinovioWrongCosts
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(343, 127);
         this.Controls.Add(this.labelControl2);
         this.Controls.Add(this.pbw);
         this.Controls.Add(this.labelControl1);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FGetMinovioWrongCosts";
         this.Text = "获取商品进销存数据";
         this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FGetMinovioWrongCosts_FormClosed);
         this.Load += new System.EventHandler(this.FGetMinovioWrongCosts_Load);
         this.Shown += new System.EventHandler(this.FGetMinovioWrongCosts_Shown);
         this.ResumeLayout(false);

   }
   #endregion

}
}
