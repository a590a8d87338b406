/*
 * Shows the rows of a product table as a paged grid of tiles inside a scrolling panel, at most 40
 * tiles per page, filtered by a class lookup, a barcode and category and name text. Conn and the
 * tables named by tProductList and tBarcodes in ds must be ready before LoadThings, which loads
 * the class list, builds the sorted view dvEach and fills the first page. Each search rebuilds a
 * row filter in get_RowFilter, and filterGrid then disposes the current page's tiles and page
 * labels, applies the filter and recreates both. The page-number strip shows a window of up to ten
 * pages starting at _temp_page; the arrow buttons shift that window by one page. Tiles are named
 * after their row's group_num and found again by that name, which is what links a tile back to its
 * row and barcode.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace PluginForms
{
    public partial class _ProductPhotoGrid : UserControl
    {
        /// <summary>
        /// Handler signature for picking a product; it receives a barcode string.
        /// </summary>
        public delegate void _ProductChoosed(string barcode);
        /// <summary>
        /// Raised from recordCell__mouseDoubleClick with the first barcode found in tBarcodes for
        /// the tile's group_num.
        /// </summary>
        public event _ProductChoosed _productChoosed;

        /// <summary>
        /// Used by fillTable and handed to every tile that fillGrid creates.
        /// </summary>
        public SqlConnection Conn;
        /// <summary>
        /// Besides the tables named below, it receives the class list under the name "tClasses".
        /// The product table needs group_num, name, categ, sale_price, uldegdel and parent_id
        /// columns.
        /// </summary>
        public  DataSet ds = new DataSet();

        /// <summary>
        /// Copied to each tile as it is created.
        /// </summary>
        public int warehouse_id=-1;
        /// <summary>
        /// Table names looked up in ds; set them before LoadThings, because the view is built from
        /// tProductList there.
        /// </summary>
        public string tProductList= "tProductList";
        public string tBarcodes = "tBarcodes";

        /// <summary>
        /// Name-sorted, filtered view of the product table; row i belongs to page i / 40 + 1.
        /// </summary>
        DataView dvEach;

        /// <summary>
        /// First page number shown in the page-label strip.
        /// </summary>
        int _temp_page = 1;
        /// <summary>
        /// Page whose tiles are currently on screen.
        /// </summary>
        int activePage = 1;

        /// <summary>
        /// Tiles per page; every page range and page count below is derived from it.
        /// </summary>
        int _page_Count = 40;

        /// <summary>
        /// Colour of page labels other than the active page.
        /// </summary>
        Color recordColor = Color.LightSeaGreen;
        Color activeColor = Color.Blue;

        /// <summary>
        /// Gap between tiles, used for both the horizontal and vertical spacing.
        /// </summary>
        int cell_hozPadding = 5;

        /// <summary>
        /// Last key code seen by the barcode box's KeyDown, read by its KeyPress handler.
        /// </summary>
        Keys keyDowned;

        public _ProductPhotoGrid()
        {
            InitializeComponent();
            // This is a static DevExpress setting, so it applies to all its data controllers in
            // the process, not just this control.
            CurrencyDataController.DisableThreadingProblemsDetection = true; 
        }
        
        private void _ProductPhotoGrid_Load(object sender, EventArgs e)
        {
        }

        private void _ProductPhotoGrid_Resize(object sender, EventArgs e)
        {
            // dvEach is null until LoadThings runs, so resizing before then must do nothing.
            if (loadingDone == false) return;
            int col_Count=0;
            using (_CellOfProductPhotoGrid recordCell = new _CellOfProductPhotoGrid())
            {
                // The column count comes from the width of a throwaway tile. If the panel is
                // narrower than one tile, one column is still used.
                col_Count = Math.Max(1, pnlMain.Width / recordCell.Width);
            }

            // Index range of the active page: with 95 rows, page 1 covers 0 to 39 and page 3
            // covers 80 to 94.
            int end_cell = dvEach.Count;
            if (dvEach.Count > _page_Count * activePage) end_cell = _page_Count * activePage;

            int count=0;
            for (int i = (activePage - 1) * _page_Count; i < end_cell; i++)
            {
                count++;
                // Find returns an array, and the tile is expected to be present under its
                // group_num name.
                _CellOfProductPhotoGrid recordCell = (_CellOfProductPhotoGrid)pnlMain.Controls.Find(dvEach[i]["group_num"].ToString(), false)[0];

                // Turns the 1-based count into a 0-based column: with 4 columns, counts 1, 4 and 5
                // give columns 0, 3 and 0.
                int _col = count % col_Count;
                if (_col == 0)
                {
                    _col = col_Count - 1;
                }
                else
                {
                    _col--;
                }
                // For column 2 and tile width W, Left is 2W + 15: two tile widths plus three gaps.
                recordCell.Left = _col * recordCell.Width +  cell_hozPadding * (_col + 1);


                // With 4 columns, count 4 gives 4 / 4 = 1, less one, so row 0; count 5 gives row
                // 1.
                int _row = count / col_Count;
                if (count % col_Count == 0) _row--;
                recordCell.Top = _row * recordCell.Height + cell_hozPadding * (_row + 1);

            }
        }
        
        /// <summary>
        /// Must run once after Conn and ds are set; it is the step that sets loadingDone.
        /// </summary>
        public void LoadThings()
        {
            fillTable("tClasses", "tClasses");

            lookUpClass.Properties.DataSource = ds.Tables["tClasses"];
            // -1 means no class filter, since get_RowFilter only adds a class condition above -1.
            // The change event this raises does not search, because loadingDone is still false.
            lookUpClass.EditValue = -1;
            lbInfo.Text = "[Мэдээлэл алга]";

            dvEach = new DataView(ds.Tables[tProductList]);
            dvEach.Sort = "name";

            // With loadingDone false, filterGrid neither returns early nor clears, since there are
            // no tiles yet.
            filterGrid("");
            loadingDone = true;
        }

        /// <summary>
        /// Reapplies the current search to a fresh view, e.g. after the product table's rows
        /// change.
        /// </summary>
        public void RefreshGrid()
        {
            // Clearing must happen before the old view is disposed, because the tiles and page
            // labels are located through its rows and count.
            ClearGrid();
            removePageLabels();
            dvEach.Dispose();

            dvEach = new DataView(ds.Tables[tProductList]);
            dvEach.Sort = "name";
            dvEach.RowFilter = get_RowFilter();

            _temp_page = 1;
            activePage = 1;

            if (dvEach.Count > 0)
            {
                createPageLabels();
                fillGrid();
            }
            else
            {
                lbInfo.Text = "[Мэдээлэл алга]";
                // With no rows there are no page labels, so the right arrow and the info label are
                // pulled left beside the left arrow.
                btnBackPage.Left = btnNextPage.Left + btnNextPage.Width +6;
                lbInfo.Left = btnBackPage.Left + btnBackPage.Width +6;
            }

        }

        /// <summary>
        /// Updates only the uldegdel text and colour of the tiles on the active page, without
        /// recreating them. The view must still list the rows those tiles were built from.
        /// </summary>
        public void RefreshOnlyUldegdel()
        {
            int end_cell = dvEach.Count;
            if (dvEach.Count > _page_Count * activePage) end_cell = _page_Count * activePage;

            int count = 0;
            for (int i = (activePage - 1) * _page_Count; i < end_cell; i++)
            {
                count++;
                _CellOfProductPhotoGrid recordCell = (_CellOfProductPhotoGrid)pnlMain.Controls.Find(dvEach[i]["group_num"].ToString(), false)[0];
                object o = dvEach[i]["uldegdel"];
                
                // A null or DBNull value shows "0"; other values use the culture's "n" number
                // format.
                if (o != null && o != System.DBNull.Value)
                {
                    recordCell.lbUldegdel.Text = string.Format("{0:n}", dvEach[i]["uldegdel"]);
                }
                else
                {
                    recordCell.lbUldegdel.Text = "0";
                }

                recordCell.lbUldegdel.ForeColor = Color.Black;

                // Negative values are shown in red; the colour is reset to black first, so a tile
                // that is no longer negative loses the red.
                if (o != null && o != System.DBNull.Value && Convert.ToDecimal(o) < 0) recordCell.lbUldegdel.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Stays false until LoadThings finishes; the resize, search and lookup handlers check it.
        /// </summary>
        bool loadingDone = false;

        void filterGrid(string rowFilter)
        {
            // Searching again with an unchanged filter keeps the tiles as they are.
            if (loadingDone == true && dvEach.RowFilter == rowFilter) return;

            if (loadingDone == true)
            {
                // Runs before RowFilter changes, because ClearGrid and removePageLabels work out
                // what to remove from the current view.
                ClearGrid();
                removePageLabels();
            }

            dvEach.RowFilter = rowFilter;

            _temp_page = 1;
            activePage = 1;

            if (dvEach.Count > 0)
            {
                createPageLabels();
                fillGrid();
            }
            else
            {
                lbInfo.Text = "[Мэдээлэл алга]";
                btnBackPage.Left = btnNextPage.Left + btnNextPage.Width + 6;
                lbInfo.Left = btnBackPage.Left + btnBackPage.Width + 6;
            }

        }

        /// <summary>
        /// Disposes the tiles of the active page, found through the view rows of that page. If any
        /// disposal throws, for instance when a tile has no image, the found control is disposed
        /// directly.
        /// </summary>
        public void ClearGrid()
        {
            int end_cell = dvEach.Count;
            if (dvEach.Count > _page_Count * activePage) end_cell = _page_Count * activePage;

            for (int i = (activePage - 1) * _page_Count; i < end_cell; i++)
            {

                Control[] ctrls = pnlMain.Controls.Find(dvEach[i]["group_num"].ToString(), false);
                if (ctrls.Length > 0)
                {
                    try
                    {
                        _CellOfProductPhotoGrid recordCell = (_CellOfProductPhotoGrid)ctrls[0];
                        recordCell.pePhoto.Image.Dispose();
                        recordCell.pePhoto.Dispose();
                        recordCell.Dispose();
                    }
                    catch
                    {
                        ctrls[0].Dispose();
                    }
                }

            }


        }

        /// <summary>
        /// Creates, places and loads one tile for each view row of the active page.
        /// </summary>
        void fillGrid()
        {
            int col_Count = 0;
            _CellOfProductPhotoGrid recordCell;
            using (recordCell = new _CellOfProductPhotoGrid())
            {
                col_Count = Math.Max(1, pnlMain.Width / recordCell.Width);
            }

            if (dvEach.Count > 0)
            {
                // With 95 rows on page 3 the text starts "81-95/", followed by 95 in the culture's
                // "n" format.
                lbInfo.Text = (_page_Count * (activePage - 1) + 1).ToString() + "-" + (dvEach.Count < _page_Count * activePage ? dvEach.Count : _page_Count * activePage).ToString() + "/" + string.Format("{0:n}", dvEach.Count);
            }
            else
            {
                lbInfo.Text = "[Мэдээлэл алга]";
            }

            int end_cell = dvEach.Count;
            if (dvEach.Count > _page_Count * activePage) end_cell = _page_Count * activePage;

            int count = 0;
            for (int i = (activePage - 1) * _page_Count; i < end_cell; i++)
            {
                count++;
                recordCell = new _CellOfProductPhotoGrid();
                // The name is the key that Resize, ClearGrid and the double-click handler use to
                // find this tile again.
                recordCell.Name = dvEach[i]["group_num"].ToString();
                recordCell.Conn = Conn;
                recordCell.warehouse_id = warehouse_id;
                
                recordCell.group_num = recordCell.Name;

                recordCell.lbGroupNum.Text = dvEach[i]["group_num"].ToString();
                recordCell.lbName.Text = dvEach[i]["name"].ToString().Trim();
                recordCell.lbCateg.Text = dvEach[i]["categ"].ToString().Trim();

                recordCell.lbPrice.Text = string.Format("{0:n}", dvEach[i]["sale_price"]) + "₮";

                object o = dvEach[i]["uldegdel"];
                if (o != null && o != System.DBNull.Value)
                {
                    recordCell.lbUldegdel.Text = string.Format("{0:n}", dvEach[i]["uldegdel"]);
                }
                else
                {
                    recordCell.lbUldegdel.Text = "0";
                }

                recordCell.lbUldegdel.ForeColor = Color.Black;

                if (o != null && o != System.DBNull.Value && Convert.ToDecimal(o) < 0) recordCell.lbUldegdel.ForeColor = Color.Red;
                // Setting the parent adds the tile to pnlMain.Controls, where Find looks for it.
                recordCell.Parent = pnlMain;

                recordCell._mouseDoubleClick += new _CellOfProductPhotoGrid._MouseDoubleClick(recordCell__mouseDoubleClick);
                recordCell._mouseHover += new _CellOfProductPhotoGrid._MouseHover(recordCell__mouseHover);
                recordCell._mouseLeave += new _CellOfProductPhotoGrid._MouseLeave(recordCell__mouseLeave);

                int _col = count % col_Count;
                if (_col == 0)
                {
                    _col = col_Count - 1;
                }
                else
                {
                    _col--;
                }
                recordCell.Left = _col * recordCell.Width + cell_hozPadding  * (_col + 1);


                int _row = count / col_Count;
                if (count % col_Count == 0) _row--;
                recordCell.Top = _row * recordCell.Height + cell_hozPadding * (_row + 1);

                // Called last, after Conn, warehouse_id and group_num have been set on the tile.
                recordCell.LoadThings();

            }
        }

        /// <summary>
        /// Builds the labels for the page window: the total is rows divided by 40, rounded up, and
        /// at most ten labels are shown from _temp_page. With 1000 rows and _temp_page 1, pages 1
        /// to 10 of 25 get labels.
        /// </summary>
        void createPageLabels()
        {
            int temp_page = dvEach.Count / _page_Count;
            if ((dvEach.Count % _page_Count) > 0) temp_page++;

            if (temp_page - _temp_page + 1 > 10) temp_page = _temp_page + 10 - 1;

            int left_ = 0;
            for (int i = _temp_page; i <= temp_page; i++)
            {
                LabelControl lbc = new LabelControl();
                lbc.Tag = i;
                lbc.Name = "lbPage" + lbc.Tag.ToString();

                if ( i==activePage )
                {
                    lbc.ForeColor = activeColor;
                }
                else
                {
                    lbc.ForeColor = recordColor;

                }

                // Pages below 10 get a leading zero, such as "03".
                if (i < 10)
                {
                    lbc.Text = "0" + i.ToString();
                }
                else
                {
                    lbc.Text = i.ToString();
                }

                lbc.Cursor = Cursors.Hand;
                lbc.Click += new EventHandler(lbPage_Click);
                lbc.Parent = panelControl1;

                lbc.Top = 15;
                // Labels sit 45 pixels in, after the left arrow, and 5 pixels apart.
                lbc.Left = 45 + left_ * (lbc.Width + 5);
                left_++;

                if (i == temp_page)
                {
                    // After the last label, the right arrow and then the info label are moved to
                    // follow it.
                    btnBackPage.Left = lbc.Left + lbc.Width +6;
                    lbInfo.Left = btnBackPage.Left + btnBackPage.Width +6;
                }

            }

        }

        /// <summary>
        /// Works out the same page range as createPageLabels, so it has to run while dvEach's count
        /// and _temp_page are still what they were when the labels were made.
        /// </summary>
        void removePageLabels()
        {
            int temp_page = dvEach.Count / _page_Count;
            if ((dvEach.Count % _page_Count) > 0) temp_page++;

            if (temp_page - _temp_page + 1 > 10) temp_page = _temp_page + 10 - 1;

            for (int i = _temp_page; i <= temp_page; i++)
            {
                panelControl1.Controls["lbPage" + i.ToString()].Dispose();
            }

        }

        /// <summary>
        /// Marks the clicked label as active. The old tiles are cleared before activePage changes,
        /// because ClearGrid finds tiles through the activePage range.
        /// </summary>
        void lbPage_Click(object sender, EventArgs e)
        {
            LabelControl lb = (LabelControl)sender;

            lb.ForeColor = activeColor;
            ((LabelControl)panelControl1.Controls["lbPage" + activePage.ToString()]).ForeColor = recordColor;
            
            if (activePage != Convert.ToInt32(lb.Tag) )
            {
                ClearGrid();
                activePage = Convert.ToInt32(lb.Tag);
                fillGrid();
            }
        }

        /// <summary>
        /// Wired to the button showing ◀. It shifts the window back one page; if the active page
        /// falls off its end, the last visible page becomes active. With window 5 to 14 and page 14
        /// active, the window becomes 4 to 13 and page 13 is shown.
        /// </summary>
        void btn_BackPage_Click(object sender, EventArgs e)
        {
            if (_temp_page > 1)
            {
                removePageLabels();

                _temp_page--;

                createPageLabels();

                if (activePage > _temp_page + 9)
                {
                    ClearGrid();
                    activePage = _temp_page + 9;
                    ((LabelControl)panelControl1.Controls["lbPage" + activePage.ToString()]).ForeColor = activeColor;

                    fillGrid();
                }

            }
        }

        /// <summary>
        /// Wired to the button showing ▶. It shifts the window forward one page only while more
        /// than ten pages remain from _temp_page. With 25 pages and _temp_page 16, 25 - 16 + 1 =
        /// 10, so nothing happens.
        /// </summary>
        void btn_NextPage_Click(object sender, EventArgs e)
        {
            int temp_page = dvEach.Count / _page_Count;

            if ((dvEach.Count % _page_Count) > 0)
            {
                temp_page++;
            }

            if (temp_page - _temp_page + 1 > 10)
            {
                removePageLabels();

                _temp_page++;

                createPageLabels();
                
                // If the active page is now left of the window, the window's first page is shown.
                if (activePage < _temp_page)
                {
                    ClearGrid();
                    activePage = _temp_page;
                    ((LabelControl)panelControl1.Controls["lbPage" + activePage.ToString()]).ForeColor = activeColor;

                    fillGrid();
                }
            }
            
        }

        void lookUpClass_EditValueChanged(object sender, EventArgs e)
        {
            // Shows the lookup in black when a real class (above -1) is chosen and greyed
            // otherwise.
            if (lookUpClass.EditValue != null && lookUpClass.EditValue != System.DBNull.Value && Convert.ToDecimal(lookUpClass.EditValue) > -1 )
            {
                lookUpClass.ForeColor = Color.Black;
            }
            else
            {
                lookUpClass.ForeColor = Color.FromArgb(154, 154, 166);
            }

            // After loading, changing the class runs the search at once.
            if (loadingDone == true)
            {
                btn_Fill_Click(null, null);
            }
        }

        void recordCell__mouseDoubleClick(object sender, MouseEventArgs e)
        {
            _CellOfProductPhotoGrid recordCell = (_CellOfProductPhotoGrid)sender;
            // escapeValue doubles single quotes so the name stays one string literal in the Select
            // expression.
            DataRow[] drs = ds.Tables[tBarcodes].Select("group_num='" + escapeValue(recordCell.Name) + "' ");

            if (drs.Length>0)
            {
                _productChoosed(drs[0]["barcode"].ToString());
            }
            
        }

        void recordCell__mouseHover(object sender, EventArgs e)
        {
        }

        void recordCell__mouseLeave(object sender, EventArgs e)
        {
        }
        
        /// <summary>
        /// Enter runs the search; the key code is kept for the KeyPress that follows.
        /// </summary>
        void tb_barcode_KeyDown(object sender, KeyEventArgs keyE)
        {
            keyDowned = keyE.KeyCode;
            if (keyE.KeyCode == Keys.Return)
            {
                btn_Fill_Click(null, null);
            }
        }

        /// <summary>
        /// After a top-row digit key, the typed character is replaced by that digit, whatever the
        /// keyboard layout or Shift state would have produced. Keys.D0 to Keys.D9 are consecutive
        /// enum values, so the range check covers all ten.
        /// </summary>
        void tb_barcode_KeyPress(object sender, KeyPressEventArgs e)
        {

            if (keyDowned >= Keys.D0 && keyDowned <= Keys.D9)
            {
                switch (keyDowned)
                {
                    case Keys.D0:
                        {
                            e.KeyChar = '0';
                            break;
                        }
                    case Keys.D1:
                        {
                            e.KeyChar = '1';
                            break;
                        }
                    case Keys.D2:
                        {
                            e.KeyChar = '2';
                            break;
                        }
                    case Keys.D3:
                        {
                            e.KeyChar = '3';
                            break;
                        }
                    case Keys.D4:
                        {
                            e.KeyChar = '4';
                            break;
                        }
                    case Keys.D5:
                        {
                            e.KeyChar = '5';
                            break;
                        }
                    case Keys.D6:
                        {
                            e.KeyChar = '6';
                            break;
                        }
                    case Keys.D7:
                        {
                            e.KeyChar = '7';
                            break;
                        }
                    case Keys.D8:
                        {
                            e.KeyChar = '8';
                            break;
                        }
                    case Keys.D9:
                        {
                            e.KeyChar = '9';
                            break;
                        }
                }
            }

        }

        void tbCateg_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btn_Fill_Click(null, null);
            }
        }

        void tbName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                btn_Fill_Click(null, null);
            }
        }

        /// <summary>
        /// Doubles quotes for use inside a quoted literal in a DataColumn expression.
        /// </summary>
        string escapeValue(string value)
        {
            return value.Replace("'", "''");
        }

        /// <summary>
        /// Brackets make *, %, [ and ] literal in a DataColumn LIKE pattern, and quotes are
        /// doubled; "50%" becomes "50[%]".
        /// </summary>
        string escapeLikeValue(string value)
        {
            string escaped = "";
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']') escaped += "[" + c + "]";
                else if (c == '\'') escaped += "''";
                else escaped += c;
            }
            return escaped;
        }

        /// <summary>
        /// Joins the active conditions with AND; an empty result means no filter, so all rows show.
        /// </summary>
        string get_RowFilter()
        {
            List<string> sList;
            string RowFilter = "";

            sList = new List<string>();

            if (lookUpClass.EditValue !=null && lookUpClass.EditValue != System.DBNull.Value && Convert.ToInt32(lookUpClass.EditValue) > -1 ) sList.Add("parent_id=" + lookUpClass.EditValue.ToString());

            if (tbBarcode.Text.Trim().Length > 0)
            {
                // A barcode is turned into its group_num through tBarcodes, since the product view
                // is filtered by group_num.
                DataRow[] drs = ds.Tables[tBarcodes].Select("barcode='" + escapeValue(tbBarcode.Text.Trim()) + "' ");
                if (drs.Length > 0)
                {
                    sList.Add("group_num='" + escapeValue(drs[0]["group_num"].ToString()) + "' ");
                }
                else
                {
                    // An unknown barcode adds a condition that no row meets, so the grid comes up
                    // empty.
                    sList.Add("1=0 ");
                }
                
            }

            if (tbCateg.Text.Trim().Length > 0) sList.Add("categ LIKE '%" + escapeLikeValue(tbCateg.Text.Trim()) + "%' ");

            if (tbName.Text.Trim().Length > 0) sList.Add("name LIKE '%" + escapeLikeValue(tbName.Text.Trim()) + "%' ");

            if (sList.Count > 0)
            {
                foreach (string item in sList)
                {
                    RowFilter += " AND " + item;
                }
                // Removes the leading " AND ": " AND parent_id=3 AND name LIKE '%x%' " becomes
                // "parent_id=3 AND name LIKE '%x%' ".
                RowFilter = RowFilter.Substring(5);
            }

            return RowFilter;
        }

        void btn_Fill_Click(object sender, EventArgs e)
        {
            filterGrid(get_RowFilter());
        }

        /// <summary>
        /// The sql argument is passed to the adapter as its command text. An existing table of the
        /// same name is removed first, so the new rows replace the old ones instead of being merged
        /// in.
        /// </summary>
        void fillTable(string sql, string tableName)
        {
            SqlDataAdapter da = new SqlDataAdapter(sql, Conn);
            if (ds.Tables.IndexOf(tableName) >= 0) ds.Tables.Remove(tableName);
            // If Fill throws, the error is ignored and the table stays out of ds.
            try
            {
                da.Fill(ds, tableName);
            }
            catch
            {
            }
            da.Dispose();
        }
        

    }
}
