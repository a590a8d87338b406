/*
 * Shows phone numbers in two views at once: a banded grid of all records, and a strip of cards
 * with one card per row of a second result set, each card carrying buttons that act on its own
 * number. When the form is shown, it stops early if there is no token or no database connection.
 * Otherwise it hides and then relabels the appended columns, fills the grid, and builds the cards,
 * in that order. Every fetch writes a named table into the shared DataSet myds, and the grid, the
 * cards and the card buttons all read back from those tables. After the manager dialog returns OK,
 * a card's blacklist step, or a summary submit, the grid is refetched and the cards are rebuilt.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;

using PluginInterface;

namespace com_settings_phoneapp
{
    public partial class PMain : FormPlugin
    {
        /// <summary>
        /// Shared store for every fetch on this form: the card table, the grid table and the
        /// appended-column description table live here side by side, each keyed by the table name
        /// passed to webapi_dbres_fill_full.
        /// </summary>
        DataSet myds = new DataSet();
        /// <summary>
        /// Sent in the same argument slot that other fetches fill with the q.s2_controller value;
        /// both the card fetch and the grid fetch use it.
        /// </summary>
        string card_countas = q.q(q.s2_ds_countas1);
        /// <summary>
        /// Name of the card table inside myds; fill_panel, btView_UA_Click and btExam_Click all
        /// index its rows by the position stored in each card button's Tag.
        /// </summary>
        string card_query = q.q(q.s2_ds_query);

        public PMain()
        {
            // Must run before the image assignments below, because it creates the buttons and menu
            // items they configure.
            InitializeComponent();

            this.btPrint.Image = (Image)_static.rm.GetObject("add");
            this.btBlacklist.Image = (Image)_static.rm.GetObject("blacklist");
            this.tsmPrint.Image = (Image)_static.rm.GetObject("add");
            this.tsmBlacklist.Image = (Image)_static.rm.GetObject("blacklist");
            this.btRefresh.Image = (Image)_static.rm.GetObject(q.q(q.s2_img_refresh));
            this.toolExcel.Image = (Image)_static.rm.GetObject("excel");

            // These two grid handlers are attached here rather than in InitializeComponent.
            this.gridView1.KeyDown += GridView1_KeyDown;
            this.gridView1.RowCellStyle += gridView1_RowCellStyle;
        }

        /// <summary>
        /// Builds clipboard text from the selected cells: cells within a row are joined by the
        /// column separator and rows by the record separator. For example, cells A and B selected
        /// in one row and C in the next give A, column separator, B, record separator, C.
        /// </summary>
        string get_Selected_Cells_CopyStr(DevExpress.XtraGrid.Views.Grid.GridView gridView) 
        {
            string Copystr = string.Empty;

            string _Record_split = q.q(q.s2_regular_copy_selected_cells_Record_split);
            string _Col_Split = q.q(q.s2_regular_copy_selected_cells_Col_Split);

            for (int i = 0; i < gridView.SelectedRowsCount; i++)
            {
                int realRowHandle = gridView.GetSelectedRows()[i];
                string tmp_row = string.Empty;
                // Every cell except the row's first selected cell gets the column separator in
                // front, decided by comparing against element 0 of that row's selection.
                foreach (GridColumn col in gridView.GetSelectedCells(realRowHandle))
                    tmp_row += (col != gridView.GetSelectedCells(realRowHandle)[0] ? _Col_Split : string.Empty) + gridView.GetRowCellDisplayText(realRowHandle, col);

                // The record separator is only inserted once some text has already been collected,
                // so the result never starts with a separator.
                Copystr += (Copystr != string.Empty ? _Record_split : string.Empty) + tmp_row;
            }

            return Copystr;
        } //function ends

        /// <summary>
        /// Paints selected cells blue on white; among unselected cells, only data cells in the
        /// service-name column are tinted, and only when NULL.Contains rejects their value.
        /// </summary>
        void gridView1_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            GridView view = sender as GridView;

            // The selection check comes before the negative-handle test, so selected cells in
            // non-data rows such as the auto-filter row still get the selection colours.
            bool IsCellSelected = view.IsCellSelected(e.RowHandle, e.Column);
            if (IsCellSelected)
            {
                e.Appearance.BackColor = System.Drawing.Color.Blue;
                e.Appearance.ForeColor = System.Drawing.Color.White;
            }
            else
            {
                if (e.RowHandle < 0)
                    return;

                // This is the same light green the designer gives the phone-number column, so a
                // row with a service name shows both columns tinted.
                if (e.Column.FieldName == q.q(q.s2_ds_col_SERVICENAMECHINESE) && !NULL.Contains(e.CellValue))
                    e.Appearance.BackColor = Color.FromArgb(192, 255, 192);
            }
        } //function ends.

        void GridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Setting DialogResult closes the form when it is shown modally; the copy check below
            // still runs for the same key event.
            if (e.KeyCode == Keys.Escape)
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;

            GridView mainView = sender as GridView;

            // Ctrl+C and Ctrl+Insert both copy the custom-formatted selection; setting Handled
            // keeps the grid from also running its own copy on the same keystroke.
            if ((e.Control) && ((e.KeyCode == Keys.C) || (e.KeyCode == Keys.Insert)))
            {
                if (mainView.IsEditing)
                    return;

                string sl = get_Selected_Cells_CopyStr(mainView);

                Clipboard.SetDataObject(sl);

                e.Handled = true;
            }
        } //function  ends.

        private void PMain_Load(object sender, EventArgs e)
        {            
            // Must come before isEditable is read just below.
            SetPermissionVars();

            if (!isEditable)
            {
                this.btBlacklist.Enabled = false;
                this.tsmBlacklist.Enabled = false;
            }

        } //procedure ends

        private void PMain_Shown(object sender, EventArgs e)
        {
            // The org-number column stays in the data for open_manager and open_manager2 to read,
            // but is never shown.
            this.gridView1.Columns[q.q(q.s2_ds_mysql_org_number)].Visible = false;

            if (dravonix_token == string.Empty)
            {
                // Without a token, the error text depends on whether an internet connection
                // exists, so the user can tell a network failure from other causes; the form is
                // then cancelled either way.
                if (!CheckForInternetConnection())
                    SetOrShowErrMsg(q.q(q.s2_err_connect_15));
                else
                    SetOrShowErrMsg(q.q(q.s2_err_connect_16));

                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            } //dravonix_token is empty ends.

            if (!is_db_online)
            {
                SetOrShowErrMsg(q.q(q.s2_err_connect_18));
                this.DialogResult = DialogResult.Cancel;
                this.Close();
                return;
            }

            // Column setup comes before the grid fill so appended columns are hidden and
            // relabelled before data is bound.
            init_appended_columns();
            fill_gv_fromdataset_card();
            fill_panel();

            // The summary button is hidden when Check_IsAll_Delguur returns true and otherwise
            // keeps its designer visibility.
            if (Check_IsAll_Delguur())
            {
                this.btSubmitSummary.Visible = false;
            }

            this.btPrint.Select();
            this.btPrint.Focus();
            // isLoading is only cleared after the first full load; fill_gv_fromdataset_card also
            // sets and clears it on its own.
            this.isLoading = false;
        } //procedure ends

        /// <summary>
        /// Refetches the card table and rebuilds every card as a fixed-size Panel placed by
        /// absolute Left/Top inside tableLayoutPanel1, wrapping to a new line when the next card
        /// would not fit.
        /// </summary>
        void fill_panel()
        {
            // Written inside the ShowLoading delegate and read after ShowLoading returns; old
            // cards are only cleared when no failure was recorded by then.
            bool is_succeeded = true;

            ShowLoading(delegate
            {
                Common_Output rtn1 = webapi_dbres_fill_full(myds, q.q(q.s2_card_sql), false, card_countas, card_query, q.q(q.s2_card_param));

                if (!rtn1.is_succeeded)
                {
                    if (rtn1.msg != string.Empty)
                        SetOrShowErrMsg(rtn1.msg);

                    is_succeeded = false;
                }
            });

            if (!is_succeeded)
                return;

            // Every rebuild discards all existing cards, so the Tag indexes on new buttons always
            // refer to the freshly fetched card table.
            this.tableLayoutPanel1.Controls.Clear();
            this.Refresh();

            // With no card rows the whole card strip is hidden, letting the grid take the space;
            // it is shown again on the next non-empty fetch.
            if (myds.Tables[card_query].Rows.Count == 0)
            {
                this.tableLayoutPanel1.Visible = false;
                return;
            }
            else if (!this.tableLayoutPanel1.Visible)
                this.tableLayoutPanel1.Visible = true;

            int left_space = 14;
            int top_space = 14;

            //============
            int label_w = 200;
            int label_h = 115;
            int left_location = 0, top_location = 0;
            //============

            for (int i = 0; i < myds.Tables[card_query].Rows.Count; i++)
            {
                DataRow dr = myds.Tables[card_query].Rows[i];

                Panel pa = new Panel();
                pa.BackColor = Color.PaleTurquoise;
                pa.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                pa.Name = q.q(q.s2_panel_pa) + i.ToString();
                pa.Size = new Size(label_w, label_h);

                // Wrap check: with the panel 859 wide, cards 1 to 4 get Left 14, 228, 442 and 656
                // (running total 856). Card 5 would reach 1070, so it moves to Left 14, Top 14 +
                // 129 = 143. The i > 0 guard keeps the first card on the first line even when the
                // panel is narrower than one card.
                if (left_location + left_space + label_w >= tableLayoutPanel1.Width)
                {
                    if (i > 0)
                        top_location += top_space + label_h;
                    left_location = 0;
                }
                pa.Left = left_location + left_space;
                left_location += left_space + label_w;
                pa.Top = top_location + top_space;            

                // label1 ========================
                Label label1 = new Label();
                label1.Font = new Font(q.q(q.s2_ds_basic_font), 8.25f);
                label1.Name = q.q(q.s2_ds_basic_la) + i.ToString();
                label1.AutoSize = false;
                label1.Size = new System.Drawing.Size(191, 17);
                label1.Text = string.Format(q.q(q.s2_disp_label1), dr[q.q(q.s2_ds_col_NAME)]);
                label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
                label1.Parent = pa;
                label1.Location = new System.Drawing.Point(4, 4);

                // label2 ========================
                Label label2 = new Label();
                label2.Font = new Font(q.q(q.s2_ds_basic_font), 14F, System.Drawing.FontStyle.Bold);
                label2.Name = q.q(q.s2_ds_pnumber_la) + i.ToString();
                label2.AutoSize = false;
                label2.Size = new System.Drawing.Size(191, 23);
                // The phone number is shown in the large bold label and is the value both buttons
                // below read back through the card table.
                label2.Text = dr[q.q(q.s2_ds_fn_pnumber)].ToString();
                label2.TextAlign = System.Drawing.ContentAlignment.TopCenter;
                label2.Parent = pa;
                label2.Location = new System.Drawing.Point(4, 28);

                // label3 ========================
                Label label3 = new Label();
                label3.Font = new Font(q.q(q.s2_ds_basic_font), 8.25f);
                label3.Name = q.q(q.s2_ds_myc_la) + i.ToString();
                label3.AutoSize = false;
                label3.Size = new System.Drawing.Size(191, 17);
                label3.Text = q.q(q.s2_label3_disp) + dr[q.q(q.s2_ds_fn_org_number)].ToString();
                label3.TextAlign = System.Drawing.ContentAlignment.TopCenter;
                label3.Parent = pa;
                label3.Location = new System.Drawing.Point(4, 58);

                // button ========================
                Button button = new System.Windows.Forms.Button();
                button.Font = new Font(q.q(q.s2_ds_basic_font), 9F);
                button.Name = q.q(q.s2_ds_bt_checkUA) + i.ToString();
                // The Tag carries the row index i so btView_UA_Click can find this card's row in
                // myds.Tables[card_query].
                button.Tag = i;
                button.Size = new System.Drawing.Size(109, 25);
                button.Text = q.q(q.s2_ds_ch_viewUA);
                button.UseVisualStyleBackColor = true;
                button.Click += btView_UA_Click;
                button.Parent = pa;
                button.Location = new System.Drawing.Point(4, 84);

                // button2 ========================
                Button button2 = new System.Windows.Forms.Button();
                button2.Font = new Font(q.q(q.s2_ds_basic_font), 9F);
                button2.Name = q.q(q.s2_ds_bt_Test) + i.ToString();
                button2.Tag = i;
                button2.Size = new System.Drawing.Size(80, 25);
                button2.Text = q.q(q.s2_ds_gv_viewtest);
                button2.UseVisualStyleBackColor = true;
                // The second button is only usable in editable sessions, matching the blacklist
                // controls disabled in PMain_Load.
                button2.Enabled = this.isEditable;
                button2.Click += btExam_Click;
                button2.Parent = pa;
                button2.Location = new System.Drawing.Point(115, 84);

                // Setting Parent last adds the fully built card to the strip in one step.
                pa.Parent = this.tableLayoutPanel1;
            }
        } //function ends.

        /// <summary>
        /// Refetches the grid table and rebinds it, putting focus back on the row handle that was
        /// focused before the fetch; the handle is a position, so after data changes it may land on
        /// a different record.
        /// </summary>
        void fill_gv_fromdataset_card()
        {
            this.isLoading = true;
            int focused_row = this.gridView1.FocusedRowHandle;

            ShowLoading(delegate
            {
                // The table name used here must match the one bound in the second delegate, or the
                // grid binds a missing or stale table.
                Common_Output rtn1 = webapi_dbres_fill_full(myds, q.q(q.s2_grid_sql), false, card_countas, q.q(q.s2_grid_ds_query), q.q(q.s2_grid_param));

                if (!rtn1.is_succeeded)
                {
                    if (rtn1.msg != string.Empty)
                        SetOrShowErrMsg(rtn1.msg);
                }
            },
            delegate
            {
                gridControl1.DataSource = myds.Tables[q.q(q.s2_grid_ds_query)];
                this.gridView1.FocusedRowHandle = focused_row;
            });

            this.isLoading = false;
        } //function ends.

        /// <summary>
        /// Hides every column whose field name is longer than 11 characters and starts with the
        /// appended-column prefix, hides their band, then loads the descriptions and re-shows only
        /// the columns that have one.
        /// </summary>
        void init_appended_columns()
        {
            for (int i = 0; i < (this.gridView1.Columns.Count); i++)
            {
                if (this.gridView1.Columns[i].FieldName.Length > 11)
                {
                    if (this.gridView1.Columns[i].FieldName.Substring(0, 11) == q.q(q.s2_basic_appended_column_name))
                        this.gridView1.Columns[i].Visible = false;
                }
            }

            gridBand2.Visible = false;

            // Loading and showing are passed to ShowLoading as two separate delegates;
            // show_appended_columns reads the table that load_appended_columns fills.
            ShowLoading(load_appended_columns, show_appended_columns);
        } //function ends.

        void load_appended_columns()
        {
            Common_Output rtn1 = webapi_dbres_fill_full(myds, q.q(q.s2_appended_sql), false, q.q(q.s2_controller), q.q(q.s2_mypreview_ds_query), q.q(q.s2_appended_param));

            if (!rtn1.is_succeeded)
            {
                if (rtn1.msg != string.Empty)
                    SetOrShowErrMsg(rtn1.msg);
            }
        } //function ends.

        /// <summary>
        /// Row i of the description table labels the column whose name is the prefix followed by i
        /// + 1, so row 0 maps to the first appended column. The designer defines colAppended1 to
        /// colAppended9.
        /// </summary>
        void show_appended_columns()
        {
            // The band only reappears when at least one description exists; with none, all
            // appended columns stay hidden.
            if (myds.Tables[q.q(q.s2_mypreview_ds_query)].Rows.Count > 0)
                gridBand2.Visible = true;

            for (int i = 0; i < myds.Tables[q.q(q.s2_mypreview_ds_query)].Rows.Count; i++)
            {
                gridView1.Columns[q.q(q.s2_basic_appended_column_name) + (i + 1).ToString()].Caption = myds.Tables[q.q(q.s2_mypreview_ds_query)].Rows[i][q.q(q.s2_col_desc)].ToString();

                // Giving the column a VisibleIndex of i puts it back in view at position i within
                // its band, undoing the hide done in init_appended_columns.
                gridView1.Columns[q.q(q.s2_basic_appended_column_name) + (i + 1).ToString()].VisibleIndex = i;
            }
        } //function ends.

        /// <summary>
        /// Grid first, then cards; this is the same refresh order used after every data-changing
        /// action.
        /// </summary>
        void RefreshDatsource(object sender, EventArgs e)
        {
            fill_gv_fromdataset_card();
            fill_panel();
        }
       
        void gridView1_DoubleClick(object sender, MouseEventArgs e)
        {
            // _static._MouseCheck decides whether this click counts, so double-clicks it rejects
            // never open the manager.
            if (!_static._MouseCheck(e, this.gridView1))
                return;

            if (this.isEditable)
                open_manager(null, null);
        }

        /// <summary>
        /// Opens the manager dialog for the focused grid row, and only when NULL.Contains accepts
        /// that row's org number. An OK result refetches both views and sets IsDBChanged.
        /// </summary>
        void open_manager(object sender, EventArgs e)
        {
            string vph = string.Empty;
            object vorgno = System.DBNull.Value;
            bool ch = false;

            // Any failure here aborts silently: no focused row makes GetFocusedDataRow return
            // null, and a DBNull in the accept flag makes Convert.ToBoolean throw.
            try
            {
                vph = this.gridView1.GetFocusedDataRow()[q.q(q.s2_ds_fn_pnumber)].ToString();
                vorgno = this.gridView1.GetFocusedDataRow()[q.q(q.s2_ds_mysql_org_number)];
                ch = Convert.ToBoolean(this.gridView1.GetFocusedDataRow()[q.q(q.s2_ds_fn_isacceptUA)]);
            }
            catch
            {
                return;
            }

            if (!NULL.Contains(vorgno))
            {
                SetOrShowErrMsg(q.q(q.s2_err_connect_17));
                return;
            }

            FManage f1 = new FManage();
            f1.Conn = this.Conn;
            f1.phone_number = vph;
            f1.chIsAcceptUA.Checked = ch;
            f1.isEditable = this.isEditable;

            if (f1.ShowDialog() == DialogResult.OK)
            {
                fill_gv_fromdataset_card();
                fill_panel();
                IsDBChanged = true;
            }

            // Disposed on every path after ShowDialog, because a form shown with ShowDialog is not
            // disposed when it closes.
            f1.Dispose();
        } //procedure ends.

        /// <summary>
        /// After a Yes confirmation, runs set_Phone_Blacklist on the focused row's number, then
        /// opens the manager for the same focused row. Refreshing only happens if that dialog
        /// returns OK.
        /// </summary>
        void open_manager2(object sender, EventArgs e)
        {
            string vph = string.Empty;
            object vorgno = System.DBNull.Value;

            try 
            {
                vph = this.gridView1.GetFocusedDataRow()[q.q(q.s2_ds_fn_pnumber)].ToString();
                vorgno = this.gridView1.GetFocusedDataRow()[q.q(q.s2_ds_mysql_org_number)];
            }
            catch
            {
                return;
            }

            if (!NULL.Contains(vorgno))
            {
                SetOrShowErrMsg(q.q(q.s2_err_connect_17));
                return;
            }

            // Answering anything other than Yes leaves the data untouched.
            if (MessageBox.Show(q.q(q.s2_disp_Comfirm_blacklist), q.q(q.s2_cap_error_title), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            ShowLoading(delegate
            {
                set_Phone_Blacklist(vph, false);

            },
            delegate
            {
                PostAction_open_manager(null, null);
            });
        }//procedure ends

        /// <summary>
        /// Adapters that let the context-menu items reuse the manager and blacklist flows; both
        /// pass null sender and args, which those flows never read.
        /// </summary>
        void PostAction_open_manager(object sender, EventArgs e)
        {
            open_manager(null, null);
        }

        void PostAction_open_manager2(object sender, EventArgs e)
        {
            open_manager2(null, null);
        }

        void toolExcel_Click(object sender, System.EventArgs e)
        {
            ToExcel(q.q(q.s2_page_name), this.gridControl1);
        } //procedure ends.

        /// <summary>
        /// Card button handler: finds the card's row through the Tag index, confirms when the row's
        /// owner differs from com_regno, requires an OK from the FUA dialog, and then looks up and
        /// possibly updates the number's table entry.
        /// </summary>
        void btView_UA_Click(object sender, System.EventArgs e)
        {
            Button btn = (Button)sender;

            DataRow dr = myds.Tables[card_query].Rows[Convert.ToInt32(btn.Tag)];
            string phone_number = dr[q.q(q.s2_ds_fn_pnumber)].ToString();

            // Compares owner and com_regno in lower case, so values that differ only in letter
            // case count as the same owner.
            if (dr[q.q(q.s2_ds_fn_org_number)].ToString().ToLower() != com_regno.ToString().ToLower())
            {
                if (MessageBox.Show(this, dr[q.q(q.s2_ds_fn_org_number)].ToString() + q.q(q.s2_disp_OwnerDiff) + com_regno.ToString() + q.q(q.s2_disp_wanttoContinue), q.q(q.s2_cap_error_title), System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != DialogResult.Yes)
                    return;
            }

            FUA UAform = new FUA();
            // The FUA dialog is disposed on both the cancel and the OK path before any work
            // starts.
            if (UAform.ShowDialog() != DialogResult.OK)
            {
                UAform.Dispose();
                return;
            }
            UAform.Dispose();

            ShowLoading(delegate
            {
                //local variable updated ==================
                phone_number = dr[q.q(q.s2_ds_fn_pnumber)].ToString();

                string client_country_code_phone = string.Empty;
                Boolean isNewPnum = false;

                // Both out values are used: isNewPnum chooses between calling the update and
                // showing a no-update message, and client_country_code_phone is passed to the
                // update or shown in the message.
                Query_PnumTable_synchronized_get_info(phone_number, out client_country_code_phone, out isNewPnum);
                //Update from webapi==================

                if (isNewPnum)
                    Update_PnumTable_via_PnumAPI(client_country_code_phone);
                else
                    SetOrShowErrMsg(client_country_code_phone + q.q(q.s2_disp_Query_NoNeed_update));
               
            });
        } //click end

        /// <summary>
        /// Second card button: needs NULL.Contains to accept the card's org number and a Yes
        /// answer. It then runs set_Phone_Blacklist for that number and rebuilds both views.
        /// </summary>
        void btExam_Click(object sender, System.EventArgs e)
        {
            Button btn = (Button)sender;

            string phone_number = myds.Tables[card_query].Rows[Convert.ToInt32(btn.Tag)][q.q(q.s2_ds_fn_pnumber)].ToString();
            object org_number = myds.Tables[card_query].Rows[Convert.ToInt32(btn.Tag)][q.q(q.s2_ds_mysql_org_number)];

            if (!NULL.Contains(org_number))
            {
                SetOrShowErrMsg(q.q(q.s2_err_connect_19));
                return;
            }

            if (MessageBox.Show(q.q(q.s2_disp_Comfirm_blacklist_card), q.q(q.s2_cap_error_title), MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            ShowLoading(delegate
            {
                set_Phone_Blacklist(phone_number, false);
            },
            delegate
            {
                // Rebuilding clears and recreates every card, including the one whose button was
                // clicked.
                RefreshDatsource(null, null);
            });
        } //click end

        /// <summary>
        /// Lets the user choose a phone number, then submits it with the current database name
        /// through two added parameters and a fill call. Success shows a message, refreshes both
        /// views and sets IsDBChanged.
        /// </summary>
        void btSubmitSummary_Click(object sender, EventArgs e)
        {
            FChoosePhone f1 = new FChoosePhone();
            f1.Conn = this.Conn;
            System.Windows.Forms.DialogResult rt = f1.ShowDialog();
            // The chosen number is copied out before Dispose so it is still available after the
            // dialog is released.
            string choosen_phone = f1.chosen_phone_number;
            f1.Dispose();

            if (rt != System.Windows.Forms.DialogResult.OK)
                return;

            // The third argument, 50, is passed the same way for both parameters; the parameters
            // are added before the fill call so that call can use them.
            webapi_add_sql_param(q.q(q.s2_data_target), q.q(q.s2_typecategory01_string), 50).value = choosen_phone;
            webapi_add_sql_param(q.q(q.s2_data_destination), q.q(q.s2_typecategory01_string), 50).value = Conn.Database;
            
            Common_Output rtn1 = webapi_dbres_fill_full(myds, q.q(q.s2_query), false, q.q(q.s2_controller), q.q(q.s2_Submit), choosen_phone + q.q(q.s2_action));
            
            if (!rtn1.is_succeeded)
            {
                // Unlike the other fetches, the message is shown even when it is empty.
                SetOrShowErrMsg(rtn1.msg);
                return;
            }

            SetOrShowErrMsg(choosen_phone + q.q(q.s2_disp_Submit_done));
            fill_gv_fromdataset_card();
            fill_panel();
            IsDBChanged = true;
        }

        /// <summary>
        /// Disposes the designer container, which owns contextMenuStrip1, then lets the base class
        /// dispose the remaining controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: tableLayoutPanel1 is docked at the top (141 high), panel1 is docked
        /// below it with the toolbar (72 high), and the grid fills the rest. The grid has three
        /// bands: basic columns, the nine appended columns and the owner/count pair. Buttons and
        /// menu items are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btBlacklist = new DevExpress.XtraEditors.SimpleButton();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmBlacklist = new System.Windows.Forms.ToolStripMenuItem();
            this.label1 = new System.Windows.Forms.Label();
            this.checkEdit1 = new DevExpress.XtraEditors.CheckEdit();
            this.btRefresh = new DevExpress.XtraEditors.SimpleButton();
            this.toolExcel = new DevExpress.XtraEditors.SimpleButton();
            this.btPrint = new DevExpress.XtraEditors.SimpleButton();
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridView();
            this.gridBand1 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colPhoneNumber = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colServiceName = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colOrgNumber = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand2 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colAppended1 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAppended2 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAppended3 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAppended4 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAppended5 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAppended6 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAppended7 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAppended8 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colAppended9 = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.gridBand3 = new DevExpress.XtraGrid.Views.BandedGrid.GridBand();
            this.colOwner = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.colCount = new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.Panel();
            this.btSubmitSummary = new DevExpress.XtraEditors.SimpleButton();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridColumn1
            // 
            this.gridColumn1.Name = "gridColumn1";
            // 
            // gridColumn2
            // 
            this.gridColumn2.Name = "gridColumn2";
            // 
            // gridColumn3
            // 
            this.gridColumn3.Name = "gridColumn3";
            // 
            // gridColumn4
            // 
            this.gridColumn4.Name = "gridColumn4";
            // 
            // gridColumn5
            // 
            this.gridColumn5.Name = "gridColumn5";
            // 
            // btBlacklist
            // 
            this.btBlacklist.Location = new System.Drawing.Point(89, 12);
            this.btBlacklist.Name = "btBlacklist";
            this.btBlacklist.Size = new System.Drawing.Size(24, 23);
            this.btBlacklist.TabIndex = 6;
            this.btBlacklist.ToolTip = q.q(q.s2_tip_blacklist);
            this.btBlacklist.Click += new System.EventHandler(this.open_manager2);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmPrint,
            this.tsmBlacklist});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(132, 48);
            // 
            // tsmPrint
            // 
            this.tsmPrint.Name = "tsmPrint";
            this.tsmPrint.Size = new System.Drawing.Size(131, 22);
            this.tsmPrint.Text = q.q(q.s2_tsm_manage);
            this.tsmPrint.Click += new System.EventHandler(this.PostAction_open_manager);
            // 
            // tsmBlacklist
            // 
            this.tsmBlacklist.Name = "tsmBlacklist";
            this.tsmBlacklist.Size = new System.Drawing.Size(131, 22);
            this.tsmBlacklist.Text = q.q(q.s2_ds_gv_viewtest);
            this.tsmBlacklist.Click += new System.EventHandler(this.PostAction_open_manager2);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font(q.q(q.s2_font_main), 10F);
            this.label1.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.label1.Location = new System.Drawing.Point(352, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(460, 34);
            this.label1.TabIndex = 26;
            this.label1.Text = q.q(q.s2_disp_hint);
            // 
            // checkEdit1
            // 
            this.checkEdit1.Location = new System.Drawing.Point(205, 14);
            this.checkEdit1.Name = "checkEdit1";
            this.checkEdit1.Properties.AutoWidth = true;
            this.checkEdit1.Properties.Caption = string.Empty;
            this.checkEdit1.Size = new System.Drawing.Size(19, 19);
            this.checkEdit1.TabIndex = 25;
            this.checkEdit1.ToolTip = q.q(q.s2_tip_check);
            // 
            // btRefresh
            // 
            this.btRefresh.Location = new System.Drawing.Point(119, 12);
            this.btRefresh.Name = "btRefresh";
            this.btRefresh.Size = new System.Drawing.Size(80, 23);
            this.btRefresh.TabIndex = 23;
            this.btRefresh.Text = q.q(q.s2_bt_refresh);
            this.btRefresh.Click += new System.EventHandler(this.RefreshDatsource);
            // 
            // toolExcel
            // 
            this.toolExcel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.toolExcel.Location = new System.Drawing.Point(823, 12);
            this.toolExcel.Name = "toolExcel";
            this.toolExcel.Size = new System.Drawing.Size(24, 23);
            this.toolExcel.TabIndex = 22;
            this.toolExcel.ToolTip = q.q(q.s2_tip_excel);
            this.toolExcel.Click += new System.EventHandler(this.toolExcel_Click);
            // 
            // btPrint
            // 
            this.btPrint.Location = new System.Drawing.Point(12, 12);
            this.btPrint.Name = "btPrint";
            this.btPrint.Size = new System.Drawing.Size(71, 23);
            this.btPrint.TabIndex = 7;
            this.btPrint.Text = q.q(q.s2_bt_manage);
            this.btPrint.Click += new System.EventHandler(this.open_manager);
            // 
            // gridControl1
            // 
            this.gridControl1.ContextMenuStrip = this.contextMenuStrip1;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 213);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(859, 304);
            this.gridControl1.TabIndex = 46;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.gridControl1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.gridView1_DoubleClick);
            // 
            // gridView1
            // 
            this.gridView1.Bands.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.GridBand[] {
            this.gridBand1,
            this.gridBand2,
            this.gridBand3});
            this.gridView1.ColumnPanelRowHeight = 55;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn[] {
            this.colPhoneNumber,
            this.colName,
            this.colServiceName,
            this.colOrgNumber,
            this.colAppended1,
            this.colAppended2,
            this.colAppended3,
            this.colAppended4,
            this.colAppended5,
            this.colAppended6,
            this.colAppended7,
            this.colAppended8,
            this.colAppended9,
            this.colOwner,
            this.colCount});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsPrint.AutoWidth = false;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.RowAutoHeight = true;
            this.gridView1.OptionsView.ShowAutoFilterRow = true;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // gridBand1
            // 
            this.gridBand1.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand1.Caption = q.q(q.s2_band_basic);
            this.gridBand1.Columns.Add(this.colPhoneNumber);
            this.gridBand1.Columns.Add(this.colName);
            this.gridBand1.Columns.Add(this.colServiceName);
            this.gridBand1.Columns.Add(this.colOrgNumber);
            this.gridBand1.Name = "gridBand1";
            this.gridBand1.VisibleIndex = 0;
            this.gridBand1.Width = 400;
            // 
            // colPhoneNumber
            // 
            this.colPhoneNumber.AppearanceCell.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.colPhoneNumber.AppearanceCell.Options.UseBackColor = true;
            this.colPhoneNumber.AppearanceHeader.Options.UseTextOptions = true;
            this.colPhoneNumber.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colPhoneNumber.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colPhoneNumber.Caption = q.q(q.s2_col_caption_pnumber);
            this.colPhoneNumber.FieldName = q.q(q.s2_ds_fn_pnumber);
            this.colPhoneNumber.Name = "colPhoneNumber";
            this.colPhoneNumber.Visible = true;
            this.colPhoneNumber.Width = 100;
            // 
            // colName
            // 
            this.colName.AppearanceHeader.Options.UseTextOptions = true;
            this.colName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colName.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colName.Caption = q.q(q.s2_col_caption_name);
            this.colName.DisplayFormat.FormatString = q.q(q.s2_fmt_datetime);
            this.colName.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colName.FieldName = q.q(q.s2_ds_col_NAME);
            this.colName.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.Width = 100;
            // 
            // colServiceName
            // 
            this.colServiceName.AppearanceHeader.Options.UseTextOptions = true;
            this.colServiceName.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colServiceName.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colServiceName.Caption = q.q(q.s2_col_caption_service);
            this.colServiceName.DisplayFormat.FormatString = q.q(q.s2_fmt_datetime);
            this.colServiceName.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colServiceName.FieldName = q.q(q.s2_ds_col_SERVICENAMECHINESE);
            this.colServiceName.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colServiceName.Name = "colServiceName";
            this.colServiceName.Visible = true;
            this.colServiceName.Width = 100;
            // 
            // colOrgNumber
            // 
            this.colOrgNumber.AppearanceHeader.Options.UseTextOptions = true;
            this.colOrgNumber.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOrgNumber.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colOrgNumber.Caption = q.q(q.s2_col_caption_orgno);
            this.colOrgNumber.DisplayFormat.FormatString = q.q(q.s2_fmt_datetime);
            this.colOrgNumber.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colOrgNumber.FieldName = q.q(q.s2_ds_mysql_org_number);
            this.colOrgNumber.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.colOrgNumber.Name = "colOrgNumber";
            this.colOrgNumber.Visible = true;
            this.colOrgNumber.Width = 100;
            // 
            // gridBand2
            // 
            this.gridBand2.AppearanceHeader.Options.UseTextOptions = true;
            this.gridBand2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridBand2.Caption = q.q(q.s2_band_appended);
            this.gridBand2.Columns.Add(this.colAppended1);
            this.gridBand2.Columns.Add(this.colAppended2);
            this.gridBand2.Columns.Add(this.colAppended3);
            this.gridBand2.Columns.Add(this.colAppended4);
            this.gridBand2.Columns.Add(this.colAppended5);
            this.gridBand2.Columns.Add(this.colAppended6);
            this.gridBand2.Columns.Add(this.colAppended7);
            this.gridBand2.Columns.Add(this.colAppended8);
            this.gridBand2.Columns.Add(this.colAppended9);
            this.gridBand2.Name = "gridBand2";
            this.gridBand2.VisibleIndex = 1;
            this.gridBand2.Width = 900;
            // 
            // colAppended1
            // 
            this.colAppended1.AppearanceHeader.Options.UseTextOptions = true;
            this.colAppended1.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAppended1.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colAppended1.Caption = q.q(q.s2_fn_appended1);
            this.colAppended1.FieldName = q.q(q.s2_fn_appended1);
            this.colAppended1.Name = "colAppended1";
            this.colAppended1.Visible = true;
            this.colAppended1.Width = 100;
            // 
            // colAppended2
            // 
            this.colAppended2.AppearanceHeader.Options.UseTextOptions = true;
            this.colAppended2.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAppended2.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colAppended2.Caption = q.q(q.s2_fn_appended2);
            this.colAppended2.FieldName = q.q(q.s2_fn_appended2);
            this.colAppended2.Name = "colAppended2";
            this.colAppended2.Visible = true;
            this.colAppended2.Width = 100;
            // 
            // colAppended3
            // 
            this.colAppended3.AppearanceHeader.Options.UseTextOptions = true;
            this.colAppended3.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAppended3.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colAppended3.Caption = q.q(q.s2_fn_appended3);
            this.colAppended3.FieldName = q.q(q.s2_fn_appended3);
            this.colAppended3.Name = "colAppended3";
            this.colAppended3.Visible = true;
            this.colAppended3.Width = 100;
            // 
            // colAppended4
            // 
            this.colAppended4.AppearanceHeader.Options.UseTextOptions = true;
            this.colAppended4.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAppended4.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colAppended4.Caption = q.q(q.s2_fn_appended4);
            this.colAppended4.FieldName = q.q(q.s2_fn_appended4);
            this.colAppended4.Name = "colAppended4";
            this.colAppended4.Visible = true;
            this.colAppended4.Width = 100;
            // 
            // colAppended5
            // 
            this.colAppended5.AppearanceHeader.Options.UseTextOptions = true;
            this.colAppended5.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAppended5.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colAppended5.Caption = q.q(q.s2_fn_appended5);
            this.colAppended5.FieldName = q.q(q.s2_fn_appended5);
            this.colAppended5.Name = "colAppended5";
            this.colAppended5.Visible = true;
            this.colAppended5.Width = 100;
            // 
            // colAppended6
            // 
            this.colAppended6.AppearanceHeader.Options.UseTextOptions = true;
            this.colAppended6.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAppended6.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colAppended6.Caption = q.q(q.s2_fn_appended6);
            this.colAppended6.FieldName = q.q(q.s2_fn_appended6);
            this.colAppended6.Name = "colAppended6";
            this.colAppended6.Visible = true;
            this.colAppended6.Width = 100;
            // 
            // colAppended7
            // 
            this.colAppended7.AppearanceHeader.Options.UseTextOptions = true;
            this.colAppended7.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAppended7.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colAppended7.Caption = q.q(q.s2_fn_appended7);
            this.colAppended7.FieldName = q.q(q.s2_fn_appended7);
            this.colAppended7.Name = "colAppended7";
            this.colAppended7.Visible = true;
            this.colAppended7.Width = 100;
            // 
            // colAppended8
            // 
            this.colAppended8.AppearanceHeader.Options.UseTextOptions = true;
            this.colAppended8.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAppended8.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colAppended8.Caption = q.q(q.s2_fn_appended8);
            this.colAppended8.FieldName = q.q(q.s2_fn_appended8);
            this.colAppended8.Name = "colAppended8";
            this.colAppended8.Visible = true;
            this.colAppended8.Width = 100;
            // 
            // colAppended9
            // 
            this.colAppended9.AppearanceHeader.Options.UseTextOptions = true;
            this.colAppended9.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colAppended9.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colAppended9.Caption = q.q(q.s2_fn_appended9);
            this.colAppended9.FieldName = q.q(q.s2_fn_appended9);
            this.colAppended9.Name = "colAppended9";
            this.colAppended9.Visible = true;
            this.colAppended9.Width = 100;
            // 
            // gridBand3
            // 
            this.gridBand3.Columns.Add(this.colOwner);
            this.gridBand3.Columns.Add(this.colCount);
            this.gridBand3.Name = "gridBand3";
            this.gridBand3.VisibleIndex = 2;
            this.gridBand3.Width = 160;
            // 
            // colOwner
            // 
            this.colOwner.AppearanceHeader.Options.UseTextOptions = true;
            this.colOwner.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colOwner.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colOwner.Caption = q.q(q.s2_col_caption_owner);
            this.colOwner.FieldName = q.q(q.s2_ds_fn_org_number);
            this.colOwner.Name = "colOwner";
            this.colOwner.Visible = true;
            this.colOwner.Width = 85;
            // 
            // colCount
            // 
            this.colCount.AppearanceHeader.Options.UseTextOptions = true;
            this.colCount.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCount.AppearanceHeader.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.colCount.Caption = q.q(q.s2_col_caption_count);
            this.colCount.FieldName = q.q(q.s2_fn_count);
            this.colCount.Name = "colCount";
            this.colCount.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, q.q(q.s2_fn_count_summary), q.q(q.s2_fmt_count), q.q(q.s2_tag_count))});
            this.colCount.Visible = true;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.btSubmitSummary);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btPrint);
            this.panel1.Controls.Add(this.checkEdit1);
            this.panel1.Controls.Add(this.btBlacklist);
            this.panel1.Controls.Add(this.btRefresh);
            this.panel1.Controls.Add(this.toolExcel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 141);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(859, 72);
            this.panel1.TabIndex = 27;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoScroll = true;
            this.tableLayoutPanel1.BackColor = System.Drawing.Color.White;
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Size = new System.Drawing.Size(859, 141);
            this.tableLayoutPanel1.TabIndex = 47;
            // 
            // btSubmitSummary
            // 
            this.btSubmitSummary.Appearance.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            this.btSubmitSummary.Appearance.BackColor2 = System.Drawing.Color.FromArgb(192, 255, 192);
            this.btSubmitSummary.Appearance.Font = new System.Drawing.Font(q.q(q.s2_font_main), 10F);
            this.btSubmitSummary.Appearance.Options.UseBackColor = true;
            this.btSubmitSummary.Appearance.Options.UseFont = true;
            this.btSubmitSummary.Appearance.Options.UseTextOptions = true;
            this.btSubmitSummary.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.btSubmitSummary.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btSubmitSummary.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.btSubmitSummary.Location = new System.Drawing.Point(230, 11);
            this.btSubmitSummary.Name = "btSubmitSummary";
            this.btSubmitSummary.Size = new System.Drawing.Size(116, 48);
            this.btSubmitSummary.TabIndex = 27;
            this.btSubmitSummary.Text = q.q(q.s2_bt_submit_summary);
            this.btSubmitSummary.Click += new System.EventHandler(this.btSubmitSummary_Click);
            // 
            // PMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(859, 517);
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "PMain";
            this.ShowIcon = false;
            this.Text = q.q(q.s2_form_title);
            this.Load += new System.EventHandler(this.PMain_Load);
            this.Shown += new System.EventHandler(this.PMain_Shown);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Holds the components that are disposed together in Dispose, currently the context menu.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraEditors.SimpleButton btBlacklist;
        private DevExpress.XtraEditors.SimpleButton btPrint;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem tsmPrint;
        private System.Windows.Forms.ToolStripMenuItem tsmBlacklist;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridView gridView1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colPhoneNumber;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colCount;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colServiceName;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOrgNumber;
        private DevExpress.XtraEditors.SimpleButton toolExcel;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colOwner;
        private DevExpress.XtraEditors.SimpleButton btRefresh;
        private DevExpress.XtraEditors.CheckEdit checkEdit1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAppended1;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAppended2;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAppended3;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAppended4;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAppended5;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAppended6;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAppended7;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAppended8;
        private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn colAppended9;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
        /// <summary>
        /// Starts visible in the designer but is hidden by init_appended_columns and shown again
        /// only when descriptions exist.
        /// </summary>
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
        private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// A plain Panel despite its name; fill_panel positions cards in it by hand, and AutoScroll
        /// lets extra lines of cards be scrolled into view.
        /// </summary>
        private System.Windows.Forms.Panel tableLayoutPanel1;
        /// <summary>
        /// Hidden at show time when Check_IsAll_Delguur returns true.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton btSubmitSummary;
    } //formclass ends
} //namespace ends 
