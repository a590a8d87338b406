/*
 * Hosts a form for requesting a lend against a buyer's orders. The host sets the public buyer,
 * seller and order fields, calls LoadLenderProduct to fill the product table in ds, and then calls
 * Prepare. Prepare checks those inputs, finds the buyer's DB server and prefills the lender owner
 * boxes from the buyer's partner record. Picking a product shows its rate, limit and memo, and the
 * order chooser can widen order_ids and lend_amount. The create button validates, asks for
 * confirmation and runs CreateLend_On_DB, and the host learns the outcome only through
 * onLendCreated or onLendCanceled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using DevExpress.XtraEditors;
using DevExpress.Data;

using PluginInterface;

namespace tL77 {

    public partial class UCRequestLend : UserControl {

        # region delegates & events

        // 대부 생성후 실행할 이벤트
		public delegate void TOnLendCreated();
        /// <summary>
        /// Raised by btCreateLend_Click only after CreateLend_On_DB succeeds, and only after
        /// IsDBChanged has been set to true.
        /// </summary>
        public event TOnLendCreated onLendCreated;

        // 대부 생성시 Cancel 했을 때 실행할 이벤트
		public delegate void TOnLendCanceled();
        /// <summary>
        /// Raised by the cancel button, and by Prepare when any of its first four checks fails; the
        /// host is expected to close the control in response.
        /// </summary>
        public event TOnLendCanceled onLendCanceled;

        # endregion delegates & events

		/// <summary>
		/// Shared store for every query result in this control: the product table, the partner
		/// table and the server-selector table all live here. Later reads therefore depend on
		/// earlier fills having run.
		/// </summary>
		private DataSet ds = new DataSet();

        /// <summary>
        /// Name of the ds table that LoadLenderProduct_imple fills with products; Prepare, the
        /// product lookup and the document button all read it.
        /// </summary>
        string table_name_for_T77 = "table_for_T77";

        /// <summary>
        /// Name of the ds table that Prepare fills with the buyer's partner record;
        /// CreateLend_On_DB_imple compares the owner boxes against its first row.
        /// </summary>
        string table_name_for_T_partner = "table_for_T_partner";

		/// <summary>
		/// Stays empty until Prepare resolves it from the server-selector query;
		/// CreateLend_On_DB_imple refuses to save changed owner info while it is still empty.
		/// </summary>
		public string db_server_name_buyer = string.Empty;
		public string db_name_buyer = string.Empty;						// 상품 보유한 b 의 db
		public bool is_db_online_buyer = true;						// b 가 zero_transformation을 실행 했다면 false
		public string regno_buyer = string.Empty;
		public int partner_id_seller = -1;					// 외상매출처(s)의 PK    (매입처(fo, b) --> 외상매출처(s))
		public int order_id_from_outside = -1;				// 웹상에서 fo 프로그램으로 넘어온 주문건의 PK

        public List<int> order_ids = new List<int>();       // 대부 대상 주문을 담을 리스트
        public decimal lend_amount = 0;						    // O: lend_amount_from_outside , X : for each @ T70, add +@ T70.deliver_purchase_total_price.
        public bool IsDBChanged = false;                    // 원청(buyer) db on_off 변경되었나
        public int lend_id = -1;                            // 생성한 lend.id

        public decimal lend_amount_from_outside = 0;          // 웹상에서 fo 프로그램으로 넘어온 대부 금액 (fo 의 전체 주문건(체크 유무상관 없는) 전체 주문금액합)

		/// <summary>
		/// Turns true when any owner box differs from the loaded partner row. Nothing in this
		/// control sets it back to false, so every later save from the same instance also runs the
		/// partner upsert.
		/// </summary>
		private bool fl = false;                                                                                                // 대부업체 정보 변경 여부

        public int lender_product_count = 0;                // 대부업체 보유 대부상품 갯수

        public bool isEditable = false;

		#region init

		/// <summary>
		/// The static DevExpress flag set here applies to every data controller in the process, not
		/// only to this control.
		/// </summary>
		public UCRequestLend() {
			InitializeComponent();
            DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;
        }

        /// <summary>
        /// Must run after the public fields are set and after LoadLenderProduct, because the first
        /// check looks for the product table in ds. The first four failures show an error and raise
        /// onLendCanceled. Failures of the two remote queries after them only show the message and
        /// return, so the control stays open and the create button keeps its earlier Enabled state.
        /// </summary>
        public void Prepare() {
            # region exception_case_1

            // IndexOf returns -1 when the table was never filled, so this one check catches both a
            // missing load and a load that returned zero products.
            if( ds.Tables.IndexOf(table_name_for_T77) < 0
            ||  ds.Tables[table_name_for_T77].Rows.Count == 0
            ) {
                PluginInterface.FormPlugin.SetOrShowErrMsg("매입처 유통설정에 문제가 있습니다." );

                // this user control will be closed.
                onLendCanceled?.Invoke();
                return;
            }
            # endregion exception_case_1

            # region exception_case_2

            if( db_name_buyer == string.Empty ) {
                PluginInterface.FormPlugin.SetOrShowErrMsg("매입처 DB명이 없습니다.");
                // this user control will be closed.
                onLendCanceled?.Invoke();
                return;
            }
            # endregion exception_case_2

            # region exception_case_3

            if( regno_buyer == string.Empty ) {
                PluginInterface.FormPlugin.SetOrShowErrMsg("매입처 사업자등록번호가 없습니다. (현재 프로그램(외상매출처)에 매입처 사업자등록번호를 미리 등록해 놓으면 해결가능합니다.)");
                // this user control will be closed.
                onLendCanceled?.Invoke();
                return;
            }
            # endregion exception_case_3

            # region exception_case_4

            if( ! is_db_online_buyer) {
                PluginInterface.FormPlugin.SetOrShowErrMsg( "매입처가 \"zero_transfomation\"(시간 지난 과거 데이터 완전 전환 버튼)을 실행 했으므로 대부를 생성할 수 없습니다.\n조금전에 이 주문건들을 보셨다면 주문건들을 새로고침 해 보십시요." );
                // this user control will be closed.
                onLendCanceled?.Invoke();
                return;
            }
            # endregion exception_case_4

            # region will_be_opened

            spin_amount.Value = lend_amount_from_outside;
            lend_amount = lend_amount_from_outside;

            // A value of -1 means no outside order was passed, and nothing is added; otherwise
            // that order becomes the first entry of order_ids.
            if( order_id_from_outside > -1 ) {
                order_ids.Add(order_id_from_outside);
            }

            lueLenderProduct.Properties.DataSource = ds.Tables[table_name_for_T77];
            lueLenderProduct.Visible = true;

            // With exactly one product it is preselected, which fires
            // lueLenderProduct_EditValueChanged and shows that product's rate, limit and memo.
            if( ds.Tables[table_name_for_T77].Rows.Count == 1 ) {
                lueLenderProduct.EditValue = ds.Tables[table_name_for_T77].Rows[0][ "id" ];
            }

            PluginInterface.FormPlugin q = new PluginInterface.FormPlugin ();
            // Looks up which server hosts the buyer's DB, keyed by db_name_buyer; the answer goes
            // to the server-selector table in ds.
            q.webapi_add_sql_param( "@WHERE" , PluginInterface.FormPlugin.True_false.True_alias_underbar , 50 ).value = db_name_buyer;
            PluginInterface.FormPlugin.Common_Output @out1 = q.webapi_dbres_fill_full ( ds , PluginInterface.FormPlugin.StoredHeadProcedureName__SELECT_tL_DB_server_name_of_DB_s3885_selector_by_DB_name_underbar , false , PluginInterface.FormPlugin.True_false.True_underbar_alias , PluginInterface.FormPlugin.table_for_DB_server_name__of__DB_server_selector_underbar , PluginInterface.FormPlugin.DB_server_name__of__DB_server_selector__underbar );
            if( ! @out1.is_succeeded ) {
                PluginInterface.FormPlugin.SetOrShowErrMsg ( @out1.msg );
                return;
            }

            // Fails when no row came back, or when the first row's server name is one of the
            // FormPlugin.NULL values or is blank. Either way Prepare stops before
            // db_server_name_buyer is set.
            if(  ds.Tables[ PluginInterface.FormPlugin.table_for_DB_server_name__of__DB_server_selector_underbar ].Rows.Count == 0
            || ( ds.Tables[ PluginInterface.FormPlugin.table_for_DB_server_name__of__DB_server_selector_underbar ].Rows.Count > 0
            && (
            PluginInterface.FormPlugin.NULL
            .Contains( ds.Tables[ PluginInterface.FormPlugin.table_for_DB_server_name__of__DB_server_selector_underbar ].Rows[0][ PluginInterface.FormPlugin.DB_server_name__of__DB_server_selector__underbar ] ) || ds.Tables[ PluginInterface.FormPlugin.table_for_DB_server_name__of__DB_server_selector_underbar ].Rows[0][ PluginInterface.FormPlugin.DB_server_name__of__DB_server_selector__underbar ].ToString().Trim() == string.Empty ) ) ) {
                PluginInterface.FormPlugin.SetOrShowErrMsg ( "매입처 DB \"" +db_name_buyer+ "\" 는(은) 서버의 저장공간이 가득차서 TS측(3885)에서 더 이상 사용이 불가능합니다. 웹상에서 대부 신청 생성이 불가능 합니다. D 드라이브를 최우선적으로 비워주셔야 합니다." );
                return;
            }

            db_server_name_buyer = ds.Tables[ PluginInterface.FormPlugin.table_for_DB_server_name__of__DB_server_selector_underbar ].Rows[0][ PluginInterface.FormPlugin.DB_server_name__of__DB_server_selector__underbar ].ToString().Trim();

            @out1 = null;
            // Runs against the buyer's own DB on the server resolved just above and fills the
            // partner table, so it cannot run before that lookup.
            @out1 = q.webapi_dbres_fill_full ( ds , PluginInterface.FormPlugin.StoredHeadProcedureName_SELECT_tL_partner_b2s_by_regno_partner , false , db_name_buyer , table_name_for_T_partner , PluginInterface.FormPlugin.StoredHeadProcedureName_SELECT_tL_partner_b2s_by_regno_partner__slipTypes_empty , null , db_server_name_buyer );     // for_B2S_mode
            if( ! @out1.is_succeeded ) {
                PluginInterface.FormPlugin.SetOrShowErrMsg ( @out1.msg );
                return;
            }

            // Only non-blank columns overwrite the boxes, so an empty column keeps whatever the
            // box already held.
            if( ds.Tables[ table_name_for_T_partner ].Rows.Count > 0 ) {
                if( ds.Tables[ table_name_for_T_partner ].Rows[0]["ownerRegno"].ToString().Trim() != string.Empty ) tbOwnerRegno.Text = ds.Tables[ table_name_for_T_partner ].Rows[0]["ownerRegno"].ToString().Trim();
                if( ds.Tables[ table_name_for_T_partner ].Rows[0]["ownerPhone"].ToString().Trim() != string.Empty ) tbOwnerPhone.Text = ds.Tables[ table_name_for_T_partner ].Rows[0]["ownerPhone"].ToString().Trim();
                if( ds.Tables[ table_name_for_T_partner ].Rows[0]["ownerLastName"].ToString().Trim() != string.Empty ) tbOwnerLastName.Text = ds.Tables[ table_name_for_T_partner ].Rows[0]["ownerLastName"].ToString().Trim();
                if( ds.Tables[ table_name_for_T_partner ].Rows[0]["ownerFirstName"].ToString().Trim() != string.Empty ) tbOwnerFirstName.Text = ds.Tables[ table_name_for_T_partner ].Rows[0]["ownerFirstName"].ToString().Trim();
            }

            // Reached only when every step above succeeded; from here on the create button follows
            // isEditable.
            btCreateLend.Enabled = isEditable;
            # endregion will_be_opened
        }

		#endregion init

		#region methods_in_this_user_control

		// 대부 업체가 보유중인 상품을 로드한다.
		public PluginInterface.FormPlugin.Common_Output LoadLenderProduct () {
            return LoadLenderProduct_imple();
		}

        /// <summary>
        /// On success it returns the query's own output; on failure it returns a new output
        /// carrying the query message. lender_product_count changes only on success.
        /// </summary>
        private PluginInterface.FormPlugin.Common_Output LoadLenderProduct_imple () {
            PluginInterface.FormPlugin.Common_Output @out0 = new PluginInterface.FormPlugin.Common_Output();
            @out0.is_succeeded = true;
            PluginInterface.FormPlugin b2s = new PluginInterface.FormPlugin ();
            b2s.webapi_add_sql_param( "@partner_id_seller" , PluginInterface.FormPlugin.True_false.Int32_underbar , 0 , partner_id_seller );
            // Loads the products for partner_id_seller into the product table of ds; Prepare later
            // binds the lookup to this table.
            PluginInterface.FormPlugin.Common_Output @out1 = b2s.webapi_dbres_fill_full ( ds , "a_tL77_load_tL77_to_choose_del_col" , false , PluginInterface.FormPlugin.True_false.True_underbar_alias ,  table_name_for_T77 ,  "(SELECT 1)" );
            b2s.Dispose ();
            if( ! @out1.is_succeeded ) {
                @out0.is_succeeded = false;
                @out0.msg = @out1.msg;
                return @out0;
            }
            lender_product_count = ds.Tables[table_name_for_T77].Rows.Count;

            return @out1;
        }

		// any of component control values have problem  -->  return description
		public string CheckError () {
			// Each missing value appends one newline-ended line, so an empty result means all four
			// checks passed; the last name is not required.
			string ret = string.Empty;
			if( tbOwnerRegno.Text.Trim() == string.Empty ) ret = ret + "대부업체 사업자 번호가 누락되었습니다.\n";
			if( tbOwnerPhone.Text.Trim() == string.Empty ) ret = ret + "대부업체 대표자 전화번호가 누락되었습니다.\n";
			if( tbOwnerFirstName.Text.Trim() == string.Empty ) ret = ret + "대부업체 대표자 이름이 누락되었습니다.\n";
			// EditValue is null before any selection and may be DBNull after clearing, and both
			// count as having no product.
			if( lueLenderProduct.EditValue == null || lueLenderProduct.EditValue == DBNull.Value ) ret = ret + "대부상품 선택이 필요합니다.\n";
			return ret;
		}

		// insert into b.tL77
		public PluginInterface.FormPlugin.Common_Output CreateLend_On_DB () {
            return CreateLend_On_DB_imple();
		}

        /// <summary>
        /// Works in two stages on one FormPlugin: an optional partner upsert on the buyer's server,
        /// then the lend request. Any failure returns early with is_succeeded false and the inner
        /// message.
        /// </summary>
        private PluginInterface.FormPlugin.Common_Output CreateLend_On_DB_imple () {
            PluginInterface.FormPlugin.Common_Output @out1 = new PluginInterface.FormPlugin.Common_Output();
            @out1.is_succeeded = true;

            PluginInterface.FormPlugin b2s = new PluginInterface.FormPlugin ();

            // Compares the trimmed EditValue text of each owner box with the loaded partner row;
            // when there is no partner row, fl keeps its earlier value.
            if( ds.Tables[table_name_for_T_partner].Rows.Count > 0 ) {
                DataRow datarow = ds.Tables[table_name_for_T_partner].Rows[0];
                if( tbOwnerRegno.EditValue.ToString().Trim() != datarow["ownerRegno"].ToString().Trim() ) fl = true;
                if( tbOwnerPhone.EditValue.ToString().Trim() != datarow["ownerPhone"].ToString().Trim() ) fl = true;
                if( tbOwnerLastName.EditValue.ToString().Trim() != datarow["ownerLastName"].ToString().Trim() ) fl = true;
                if( tbOwnerFirstName.EditValue.ToString().Trim() != datarow["ownerFirstName"].ToString().Trim() ) fl = true;
            }
            PluginInterface.FormPlugin.Common_Output out1_T_partner_insert_or_update;

            if( fl ) {
                // The upsert targets the buyer's own server, so it cannot run without the server
                // name that Prepare resolved.
                if( db_server_name_buyer == string.Empty ) {
                    @out1.is_succeeded = false;
                    @out1.msg = "대부업체 정보가 수정되었는데, 매입처 DB서버명이 비었습니다.";
                    return @out1;
                }
                b2s.webapi_add_sql_param( "@ownerRegno" , PluginInterface.FormPlugin.True_false.True_alias_underbar , 50 , b2s.ConvertAsciiToUnicode ( tbOwnerRegno.Text.Trim() ) );
                b2s.webapi_add_sql_param( "@ownerPhone" , PluginInterface.FormPlugin.True_false.True_alias_underbar , 200 , b2s.ConvertAsciiToUnicode ( tbOwnerPhone.Text.Trim() ) );
                b2s.webapi_add_sql_param( "@ownerLastName" , PluginInterface.FormPlugin.True_false.True_alias_underbar , 50 , b2s.ConvertAsciiToUnicode ( tbOwnerLastName.Text.Trim() ) );
                b2s.webapi_add_sql_param( "@ownerFirstName" , PluginInterface.FormPlugin.True_false.True_alias_underbar , 50 , b2s.ConvertAsciiToUnicode ( tbOwnerFirstName.Text.Trim() ) );

                // The result goes into a throwaway DataSet, so this call leaves ds untouched.
                out1_T_partner_insert_or_update =
                b2s.webapi_dbres_fill_full ( new DataSet() , "SP_tL_partner_b2s_IUp" , false , db_name_buyer , PluginInterface.FormPlugin.table_for_DB_server_name__of__DB_server_selector_underbar , "out_Search_DB_DS_DB_server" , b2s.webapi_sql_params , db_server_name_buyer );  // insert or update into partner_b2s of buyer_b

                if( ! out1_T_partner_insert_or_update.is_succeeded ) {
                    @out1.is_succeeded = false;
                    @out1.msg = out1_T_partner_insert_or_update.msg;
                    return @out1;
                }
            }

            // Joins the ids with commas. For example, ids 12 and 7 build ",12,7", and the leading
            // comma is cut to give "12,7"; an empty list stays "".
            string orderIds = "";
            foreach( int item in order_ids ) {
                orderIds += "," + item.ToString();
            }
            if( orderIds.Length > 0 ) orderIds = orderIds.Substring(1);

            b2s.webapi_add_sql_param( "@regno_buyer" , PluginInterface.FormPlugin.True_false.True_alias_underbar , 50 , regno_buyer );
            b2s.webapi_add_sql_param( "@db_name_buyer" , PluginInterface.FormPlugin.True_false.True_alias_underbar , 50 , db_name_buyer );

            b2s.webapi_add_sql_param( "@fk_partner" , PluginInterface.FormPlugin.True_false.Int32_underbar , 0 , partner_id_seller );
            b2s.webapi_add_sql_param( "@order_ids" , "NVARCHAR" , 1000 , orderIds );            // order_ids separator is "," only.
            b2s.webapi_add_sql_param( "@lend_amount" , "DECIMAL" , 0 , lend_amount );
            // Sends DBNull as @fk_product when no product is chosen; btCreateLend_Click blocks
            // that case through CheckError before calling here.
            if( lueLenderProduct.EditValue != null && lueLenderProduct.EditValue != System.DBNull.Value ) {
                b2s.webapi_add_sql_param( "@fk_product" , PluginInterface.FormPlugin.True_false.Int32_underbar , 0 ).value = lueLenderProduct.EditValue;
            } else {
                b2s.webapi_add_sql_param( "@fk_product" , PluginInterface.FormPlugin.True_false.Int32_underbar , 0 ).value = System.DBNull.Value;
            }
            b2s.webapi_add_sql_param( "@ownerRegno" , PluginInterface.FormPlugin.True_false.True_alias_underbar , 50 , b2s.ConvertAsciiToUnicode ( tbOwnerRegno.Text.Trim() ) );
            b2s.webapi_add_sql_param( "@ownerPhone" , PluginInterface.FormPlugin.True_false.True_alias_underbar , 200 , b2s.ConvertAsciiToUnicode ( tbOwnerPhone.Text.Trim() ) );
            b2s.webapi_add_sql_param( "@ownerLastName" , PluginInterface.FormPlugin.True_false.True_alias_underbar , 50 , b2s.ConvertAsciiToUnicode ( tbOwnerLastName.Text.Trim() ) );
            b2s.webapi_add_sql_param( "@ownerFirstName" , PluginInterface.FormPlugin.True_false.True_alias_underbar , 50 , b2s.ConvertAsciiToUnicode ( tbOwnerFirstName.Text.Trim() ) );
            b2s.webapi_add_sql_param( "@user_biz_regno" , PluginInterface.FormPlugin.True_false.True_alias_underbar , 50 , PluginInterface.FormPlugin.com_regno );
            b2s.webapi_add_sql_param( "@userId" , PluginInterface.FormPlugin.True_false.Int32_underbar , 0 , PluginInterface.FormPlugin.UserID );
            b2s.webapi_add_sql_param( "@userName" , PluginInterface.FormPlugin.True_false.True_alias_underbar , 50 , PluginInterface.FormPlugin.UserLoginName );
            PluginInterface.FormPlugin.Common_Output @out2 = b2s.webapi_dbres_fill_full ( ds , "a_tL77_T_lend_buy_req_IUp" , false , PluginInterface.FormPlugin.True_false.True_underbar_alias ,  PluginInterface.FormPlugin.table_for_DB_server_name__of__DB_server_selector_underbar ,  "out_tL75_IUp" );
            b2s.Dispose();
            if( ! @out2.is_succeeded ) {
                @out1.is_succeeded = false;
                @out1.msg = @out2.msg;
                return @out1;
            }

            // The new lend's id comes back in the first row of the server-selector table. When
            // that id is not null it becomes lend_id and order_ids is emptied, so a later call
            // sends an empty @order_ids unless the chooser refills the list.
            if( ds.Tables[PluginInterface.FormPlugin.table_for_DB_server_name__of__DB_server_selector_underbar].Rows.Count > 0 && ! PluginInterface.FormPlugin.NULL.Contains ( ds.Tables[PluginInterface.FormPlugin.table_for_DB_server_name__of__DB_server_selector_underbar].Rows[0][PluginInterface.FormPlugin.True_false.id] ) ) {
                lend_id = Convert.ToInt32 ( ds.Tables[PluginInterface.FormPlugin.table_for_DB_server_name__of__DB_server_selector_underbar].Rows[0][PluginInterface.FormPlugin.True_false.id] );
                order_ids.Clear();
            }
            return @out1;
        }
		#endregion methods_in_this_user_control

		#region control_events

        /// <summary>
        /// The yellow background matches the designer's default for empty required fields and marks
        /// that nothing is selected; choosing a product turns it white.
        /// </summary>
        private void lueLenderProduct_EditValueChanged ( object sender , EventArgs e ) {
            if( lueLenderProduct.EditValue == null || lueLenderProduct.EditValue == DBNull.Value ) {
                lueLenderProduct.BackColor = Color.FromArgb ( 255 , 255 , 192 );
                GB_lender_or_borrower_producer_info.Visible = false;
                btOpenGeree.Visible = false;
            } else {
                lueLenderProduct.BackColor = Color.White;

                // Filters the product table by the selected id; for example, EditValue 5 builds
                // "id=5". The first match supplies the rate, the limit and the memo.
                DataRow[] foundRows = ds.Tables[table_name_for_T77].Select("id=" + lueLenderProduct.EditValue.ToString() );
                DataRow datarow = foundRows[0];

                // Rate and limit are written only when not null, so a product that lacks them
                // leaves the previous product's numbers on screen.
                if( ! PluginInterface.FormPlugin.NULL.Contains( datarow ["annual_interest_rate_percent"] ) ) spin_rate.Value = Convert.ToDecimal(datarow ["annual_interest_rate_percent"]);
                if( ! PluginInterface.FormPlugin.NULL.Contains( datarow ["lend_limit_money_in_won"] ) ) spin_limit.Value = Convert.ToDecimal(datarow ["lend_limit_money_in_won"]);

                GB_lender_or_borrower_producer_info.EditValue = datarow ["memo"].ToString().Trim();

                if( ! GB_lender_or_borrower_producer_info.Visible ) GB_lender_or_borrower_producer_info.Visible = true;
                if( ! btOpenGeree.Visible ) btOpenGeree.Visible = true;
            }
        }

        /// <summary>
        /// Opens the selected product's document path with the platform's default handler. It
        /// returns silently when nothing is selected, when no row matches, or when the path is
        /// blank.
        /// </summary>
        private void BtOpenGeree_Click ( object sender , EventArgs e ) {
            if( lueLenderProduct.EditValue == null || lueLenderProduct.EditValue == DBNull.Value ) return;
            DataRow[] array = ds.Tables[table_name_for_T77].Select("id=" + lueLenderProduct.EditValue.ToString() );
            if( array.Length == 0 ) return;
            if( "" == array[0]["pdf_path"].ToString().Trim() ) return;
            // Mono has no shell that opens a document: there the desktop's opener (xdg-open) opens it.
            if( Environment.OSVersion.Platform == PlatformID.Unix ) Process.Start("xdg-open", "\"" + array[0]["pdf_path"].ToString().Trim() + "\"" ); else
            Process.Start(array[0]["pdf_path"].ToString().Trim() ) ;
        }

        /// <summary>
        /// Shows the order chooser modally, and only an OK result changes state. The chooser's ids
        /// replace order_ids, then the outside order is appended if it is missing, and its amount
        /// is added only in that case. For example, chooser ids 3 and 4 with a total of 1000, plus
        /// outside order 9 worth 200, give ids 3, 4, 9 and lend_amount 1200. If the chooser already
        /// returned 9, lend_amount is 1000.
        /// </summary>
        private void BtSearchOrder_Click ( object sender , EventArgs e ) {
            FChooseOrders fChooseOrders = new FChooseOrders();
            fChooseOrders.regno_buyer = regno_buyer;
            fChooseOrders.partner_id_seller = partner_id_seller;
            if( fChooseOrders.ShowDialog() == DialogResult.OK ) {
                order_ids.Clear();
                foreach( int val in fChooseOrders.order_ids ) {
                    order_ids.Add(val);
                }

                bool found = false;
                foreach( int val in order_ids) {
                    if( val == order_id_from_outside) found = true;
                }
                if( ! found ) order_ids.Add(order_id_from_outside);

                lend_amount = fChooseOrders.total_price;
                if( ! found ) lend_amount = lend_amount + lend_amount_from_outside;
            }
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here
            // after its results have been copied.
            fChooseOrders.Dispose();
        }

        /// <summary>
        /// All four owner-box handlers work the same way and are wired to EditValueChanged in
        /// InitializeComponent. A box turns white when its trimmed text is non-empty and back to
        /// the required yellow otherwise.
        /// </summary>
        private void tbOwnerRegno_TextChanged (  object sender , EventArgs e ) {
            DevExpress.XtraEditors.TextEdit textEdit = (DevExpress.XtraEditors.TextEdit)sender;
            if( textEdit.Text.Trim() != string.Empty ) {
                textEdit.BackColor = Color.White;
            } else {
                textEdit.BackColor = Color.FromArgb ( 255 , 255 , 192 );
            }
        }

        private void tbOwnerPhone_TextChanged (  object sender , EventArgs e ) {
            DevExpress.XtraEditors.TextEdit textEdit = (DevExpress.XtraEditors.TextEdit)sender;
            if( textEdit.Text.Trim() != string.Empty ) {
                textEdit.BackColor = Color.White;
            } else {
                textEdit.BackColor = Color.FromArgb ( 255 , 255 , 192 );
            }
        }

        private void tbOwnerLastName_TextChanged (  object sender , EventArgs e ) {
            DevExpress.XtraEditors.TextEdit textEdit = (DevExpress.XtraEditors.TextEdit)sender;
            if( textEdit.Text.Trim() != string.Empty ) {
                textEdit.BackColor = Color.White;
            } else {
                textEdit.BackColor = Color.FromArgb ( 255 , 255 , 192 );
            }
        }

        private void tbOwnerFirstName_TextChanged (  object sender , EventArgs e ) {
            DevExpress.XtraEditors.TextEdit textEdit = (DevExpress.XtraEditors.TextEdit)sender;
            if( textEdit.Text.Trim() != string.Empty ) {
                textEdit.BackColor = Color.White;
            } else {
                textEdit.BackColor = Color.FromArgb ( 255 , 255 , 192 );
            }
        }

		/// <summary>
		/// Runs in order: CheckError validation, then a Yes/No confirmation, then the save. Only a
		/// successful save sets IsDBChanged and raises onLendCreated.
		/// </summary>
		private void btCreateLend_Click ( object sender , EventArgs e ) {

            string text = CheckError();
            if( text != string.Empty ) {
                MessageBox.Show ( text );
                return;
            }

            DialogResult answer =
            MessageBox.Show ( "대부를 신청 하시겠습니까?" , "신청" , MessageBoxButtons.YesNo  , MessageBoxIcon.Question );
            if( answer != DialogResult.Yes ) return;

            PluginInterface.FormPlugin.Common_Output @out1 = CreateLend_On_DB ();
            if( ! @out1.is_succeeded ) {
                // When the failure message is empty, no box is shown and the click simply ends,
                // leaving the form as it was.
                if( @out1.msg != string.Empty ) {
                    MessageBox.Show ( this , @out1.msg );
                }
                return;
            }
            IsDBChanged = true;
            onLendCreated?.Invoke();
        }

        /// <summary>
        /// Saves nothing; it only tells the host to close the control.
        /// </summary>
        private void btCancel_Click ( object sender , EventArgs e ) {
            onLendCanceled?.Invoke();
        }
		#endregion control_events
	}
}
