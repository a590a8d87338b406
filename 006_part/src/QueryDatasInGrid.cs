/*
 * Runs SQL typed into a memo against the SQL Server connection string in the text box and shows
 * the returned rows in a DevExpress grid. The test button opens a connection and closes it again.
 * The query button opens a connection and fills a DataSet under a fixed table name. It then closes
 * the connection, binds that table to the grid and switches to the results tab. F5 runs the query
 * from the command tab, or returns to that tab from the results.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Data;
using System.Data.SqlClient;

static class Program
{
    /// <summary>
    /// 应用程序的主入口点。
    /// </summary>
    [STAThread]
    static void Main()
    {
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        Application.Run(new QueryForm());
    }
}

public sealed class QueryForm : Form
{
    private System.ComponentModel.IContainer components;
    private TextEdit textEdit1;
    private LabelControl labelControl1;
    private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
    private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
    private DevExpress.XtraGrid.GridControl gridControl1;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    private PanelControl panelControl1;
    private SimpleButton simpleButton2;
    private MemoEdit memoEdit1;
    private PanelControl panelControl2;
    private SimpleButton simpleButton1;
    private ContextMenuStrip contextMenuStrip1;
    private ToolStripMenuItem toolStripMenuItem1;
    private Button button1;
    private LabelControl labelControl2;
    private LabelControl labelControl3;
    /// <summary>
    /// Fill stores the first result set under this name, and the query handler reads it back by the
    /// same name, so both must match.
    /// </summary>
    string tableName = "GetRowsResult";      //数据库表名称。

    public QueryForm()
    {
        InitializeComponent();
    }

    private void Form1_Load(object sender, EventArgs e)
    {
        // Focuses the SQL memo when the form loads so a query can be typed at once.
        memoEdit1.Select();
        memoEdit1.SelectAll();
    }

    // 测试连接。
    private void simpleButton2_Click(object sender, EventArgs e)
    {
        SqlConnection sqlCnn;
        try
        {
            // A malformed connection string makes the constructor throw ArgumentException, and a
            // server that can't be reached makes Open throw SqlException; both are caught below.
            sqlCnn = new SqlConnection(textEdit1.Text);
            sqlCnn.Open();
        }
        catch (SqlException ex)
        {
            MessageBox.Show("数据库(连接)时出错。" + ex.Message);
            return;
        }
        catch (ArgumentException ex)
        {
            MessageBox.Show("数据库(连接)时出错。" + ex.Message);
            return;
        }
        if (sqlCnn.State == System.Data.ConnectionState.Open)
        {
            sqlCnn.Close();
        }

        MessageBox.Show("数据库可以连接成功！");
    }

    // 查询数据。
    private void simpleButton1_Click(object sender, EventArgs e)
    {
        // A blank or whitespace-only query does nothing.
        if (memoEdit1.Text.Trim() == string.Empty) return;
        SqlConnection sqlCnn;
        try
        {
            sqlCnn = new SqlConnection(textEdit1.Text);
            sqlCnn.Open();
        }
        catch (SqlException ex)
        {
            MessageBox.Show("数据库(连接)时出错。" + ex.Message);
            return;
        }
        catch (ArgumentException ex)
        {
            MessageBox.Show("数据库(连接)时出错。" + ex.Message);
            return;
        }

        // The memo text runs as-is; because the connection is already open, Fill leaves it open,
        // so it is closed explicitly below.
        SqlDataAdapter sqlDap = new SqlDataAdapter(memoEdit1.Text, sqlCnn);
        sqlDap.SelectCommand.CommandTimeout = 1200;     // 20分钟超时。
        DataSet ds = new DataSet();
        try
        {
            // Extra result sets get the names GetRowsResult1, GetRowsResult2 and so on, and only
            // the first is bound.
            sqlDap.Fill(ds, tableName);                         //注意这个表名称。
        }
        catch (SqlException ex)
        {
            sqlCnn.Close();
            MessageBox.Show(ex.Message);
            return;
        }

        sqlDap.SelectCommand.Dispose();
        sqlDap.Dispose();
        if (sqlCnn.State == System.Data.ConnectionState.Open)
        {
            sqlCnn.Close();
        }

        // 清空列表控件。
        gridControl1.DataSource = null;
        // Clearing the columns lets the grid build new columns for this table instead of keeping
        // the previous query's columns.
        gridView1.Columns.Clear();
        labelControl2.Text = "命令为：";

        // A statement with no result set, such as an UPDATE, adds no table, so the lookup returns
        // -1.
        if (ds.Tables.IndexOf(tableName) >= 0)
        {
            gridControl1.DataSource = ds.Tables[tableName];
            xtraTabControl1.SelectedTabPage = xtraTabPage2;

            // A result of 42 rows shows "42".
            labelControl2.Text = ds.Tables[tableName].Rows.Count.ToString();   // 表的行数目。
        }
        else
        {
            // SQL语句出错，未返回任何表。
            MessageBox.Show("行数不能为零。");
        }
    }

    // 打印预览。
    private void simpleButton3_Click(object sender, EventArgs e)
    {
        gridView1.ShowPrintPreview();
    }

    // 菜单（F5）：在命令页时执行查询，否则切换回命令页。
    private void toolStripMenuItem1_Click(object sender, EventArgs e)
    {
        if (xtraTabControl1.SelectedTabPage == xtraTabPage1)
        {
            // Both arguments are passed as null; the handler does not use them.
            simpleButton1_Click(null, null);
        }
        else
        {
            xtraTabControl1.SelectedTabPage = xtraTabPage1;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// button1 is wired to simpleButton2_Click (the connection test), and simpleButton2 is wired to
    /// simpleButton3_Click (print preview).
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QueryForm));
        textEdit1 = new TextEdit();
        labelControl1 = new LabelControl();
        xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
        xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
        memoEdit1 = new MemoEdit();
        panelControl2 = new PanelControl();
        simpleButton1 = new SimpleButton();
        xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
        gridControl1 = new DevExpress.XtraGrid.GridControl();
        gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
        panelControl1 = new PanelControl();
        labelControl2 = new LabelControl();
        labelControl3 = new LabelControl();
        simpleButton2 = new SimpleButton();
        contextMenuStrip1 = new ContextMenuStrip(components);
        toolStripMenuItem1 = new ToolStripMenuItem();
        button1 = new Button();
        ((System.ComponentModel.ISupportInitialize)textEdit1.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)xtraTabControl1).BeginInit();
        xtraTabControl1.SuspendLayout();
        xtraTabPage1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)memoEdit1.Properties).BeginInit();
        ((System.ComponentModel.ISupportInitialize)panelControl2).BeginInit();
        panelControl2.SuspendLayout();
        xtraTabPage2.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)gridControl1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)gridView1).BeginInit();
        ((System.ComponentModel.ISupportInitialize)panelControl1).BeginInit();
        panelControl1.SuspendLayout();
        contextMenuStrip1.SuspendLayout();
        this.SuspendLayout();
        // 
        // textEdit1
        // 
        textEdit1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
        textEdit1.EditValue = "Data Source=.;Initial Catalog=master;Integrated Security=True";
        textEdit1.Location = new System.Drawing.Point(120, 9);
        textEdit1.Name = "textEdit1";
        textEdit1.Size = new System.Drawing.Size(471, 20);
        textEdit1.TabIndex = 0;
        // 
        // labelControl1
        // 
        labelControl1.Location = new System.Drawing.Point(26, 12);
        labelControl1.Name = "labelControl1";
        labelControl1.Size = new System.Drawing.Size(88, 13);
        labelControl1.TabIndex = 1;
        labelControl1.Text = "数据库连接字符串：";
        // 
        // xtraTabControl1
        // 
        xtraTabControl1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        xtraTabControl1.Location = new System.Drawing.Point(4, 38);
        xtraTabControl1.Name = "xtraTabControl1";
        xtraTabControl1.SelectedTabPage = xtraTabPage1;
        xtraTabControl1.Size = new System.Drawing.Size(671, 360);
        xtraTabControl1.TabIndex = 2;
        xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { xtraTabPage1, xtraTabPage2 });
        // 
        // xtraTabPage1
        // 
        xtraTabPage1.Controls.Add(memoEdit1);
        xtraTabPage1.Controls.Add(panelControl2);
        xtraTabPage1.Name = "xtraTabPage1";
        xtraTabPage1.Size = new System.Drawing.Size(665, 332);
        xtraTabPage1.Text = "SQL命令";
        // 
        // memoEdit1
        // 
        memoEdit1.Dock = DockStyle.Fill;
        memoEdit1.Location = new System.Drawing.Point(0, 0);
        memoEdit1.Name = "memoEdit1";
        memoEdit1.Properties.AcceptsTab = true;
        memoEdit1.Size = new System.Drawing.Size(665, 297);
        memoEdit1.TabIndex = 0;
        // 
        // panelControl2
        // 
        panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        panelControl2.Controls.Add(simpleButton1);
        panelControl2.Dock = DockStyle.Bottom;
        panelControl2.Location = new System.Drawing.Point(0, 297);
        panelControl2.Name = "panelControl2";
        panelControl2.Size = new System.Drawing.Size(665, 35);
        panelControl2.TabIndex = 3;
        // 
        // simpleButton1
        // 
        simpleButton1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        simpleButton1.Location = new System.Drawing.Point(515, 6);
        simpleButton1.Name = "simpleButton1";
        simpleButton1.Size = new System.Drawing.Size(144, 23);
        simpleButton1.TabIndex = 0;
        simpleButton1.Text = "执行查询(F5)";
        simpleButton1.Click += new EventHandler(simpleButton1_Click);
        // 
        // xtraTabPage2
        // 
        xtraTabPage2.Controls.Add(gridControl1);
        xtraTabPage2.Controls.Add(panelControl1);
        xtraTabPage2.Name = "xtraTabPage2";
        xtraTabPage2.Size = new System.Drawing.Size(665, 332);
        xtraTabPage2.Text = "查询结果";
        // 
        // gridControl1
        // 
        gridControl1.Dock = DockStyle.Fill;
        gridControl1.Location = new System.Drawing.Point(0, 0);
        gridControl1.MainView = gridView1;
        gridControl1.Name = "gridControl1";
        gridControl1.Size = new System.Drawing.Size(665, 297);
        gridControl1.TabIndex = 3;
        gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridView1 });
        // 
        // gridView1
        // 
        gridView1.GridControl = gridControl1;
        gridView1.Name = "gridView1";
        gridView1.OptionsBehavior.Editable = false;
        gridView1.OptionsSelection.MultiSelect = true;
        gridView1.OptionsView.ColumnAutoWidth = false;
        gridView1.OptionsView.ShowAutoFilterRow = true;
        // 
        // panelControl1
        // 
        panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        panelControl1.Controls.Add(labelControl2);
        panelControl1.Controls.Add(labelControl3);
        panelControl1.Controls.Add(simpleButton2);
        panelControl1.Dock = DockStyle.Bottom;
        panelControl1.Location = new System.Drawing.Point(0, 297);
        panelControl1.Name = "panelControl1";
        panelControl1.Size = new System.Drawing.Size(665, 35);
        panelControl1.TabIndex = 2;
        // 
        // labelControl2
        // 
        labelControl2.Location = new System.Drawing.Point(71, 11);
        labelControl2.Name = "labelControl2";
        labelControl2.Size = new System.Drawing.Size(6, 13);
        labelControl2.TabIndex = 3;
        labelControl2.Text = "命令为：";
        // 
        // labelControl3
        // 
        labelControl3.Location = new System.Drawing.Point(7, 11);
        labelControl3.Name = "labelControl3";
        labelControl3.Size = new System.Drawing.Size(58, 13);
        labelControl3.TabIndex = 2;
        labelControl3.Text = "行数目：";
        // 
        // simpleButton2
        // 
        simpleButton2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        simpleButton2.Location = new System.Drawing.Point(584, 6);
        simpleButton2.Name = "simpleButton2";
        simpleButton2.Size = new System.Drawing.Size(75, 23);
        simpleButton2.TabIndex = 0;
        simpleButton2.Text = "打印预览";
        simpleButton2.Click += new EventHandler(simpleButton3_Click);
        // 
        // contextMenuStrip1
        // 
        // The shortcut is set before the item is added: Mono registers F5 only for an item added with its keys.
        toolStripMenuItem1.ShortcutKeys = Keys.F5;
        contextMenuStrip1.Items.AddRange(new ToolStripItem[] { toolStripMenuItem1 });
        contextMenuStrip1.Name = "contextMenuStrip1";
        contextMenuStrip1.Size = new System.Drawing.Size(170, 26);
        // 
        // toolStripMenuItem1
        // 
        toolStripMenuItem1.Name = "toolStripMenuItem1";
        toolStripMenuItem1.Size = new System.Drawing.Size(169, 22);
        toolStripMenuItem1.Text = "执行查询";
        toolStripMenuItem1.Click += new EventHandler(toolStripMenuItem1_Click);
        // 
        // button1
        // 
        button1.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        button1.Location = new System.Drawing.Point(597, 7);
        button1.Name = "button1";
        button1.Size = new System.Drawing.Size(75, 23);
        button1.TabIndex = 3;
        button1.Text = "测试连接";
        button1.UseVisualStyleBackColor = true;
        button1.Click += new EventHandler(simpleButton2_Click);
        // 
        // QueryForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(678, 401);
        this.ContextMenuStrip = contextMenuStrip1;
        this.Controls.Add(button1);
        this.Controls.Add(xtraTabControl1);
        this.Controls.Add(labelControl1);
        this.Controls.Add(textEdit1);
        this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
        this.Name = "QueryForm";
        this.StartPosition = FormStartPosition.CenterScreen;
        this.Text = "查询数据";
        this.Load += new EventHandler(Form1_Load);
        ((System.ComponentModel.ISupportInitialize)textEdit1.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)xtraTabControl1).EndInit();
        xtraTabControl1.ResumeLayout(false);
        xtraTabPage1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)memoEdit1.Properties).EndInit();
        ((System.ComponentModel.ISupportInitialize)panelControl2).EndInit();
        panelControl2.ResumeLayout(false);
        xtraTabPage2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)gridControl1).EndInit();
        ((System.ComponentModel.ISupportInitialize)gridView1).EndInit();
        ((System.ComponentModel.ISupportInitialize)panelControl1).EndInit();
        panelControl1.ResumeLayout(false);
        panelControl1.PerformLayout();
        contextMenuStrip1.ResumeLayout(false);
        this.ResumeLayout(false);
        this.PerformLayout();
    }
}
