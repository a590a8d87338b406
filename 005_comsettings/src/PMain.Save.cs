/*
 * Saves the device's connection, tax and warehouse settings, and handles the form events that fill
 * the fields the save reads. SaveSettings runs one fixed sequence: an optional serial check,
 * several stored-procedure writes on one reused SqlCommand, copying form values into
 * FormPlugin.DefaultSettings, writing the parameter file, then optional supplier download,
 * e-receipt info fetch, warehouse-access update and online device registration. Each step that
 * fails shows a message and returns, but writes already made by earlier steps stay in place.
 * Choosing a branch sets the primary warehouse, and that handler loads the merchant, tax and
 * access-warehouse values that SaveSettings later sends.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using PluginInterface;
using FOnlineFileStaffs;
using EBarimt_Staffs;
using EMD_Staffs;

using DevExpress.XtraGrid.Views.Grid;
using Newtonsoft.Json.Linq;

namespace com_settings
{
    public partial class PMain : FormPlugin
    {
        /// <summary>
        /// Steps run in a fixed order and stop at the first error. IsDBChanged is set only when
        /// every step before it succeeds, so callers can use it to tell whether the save finished.
        /// </summary>
        private void SaveSettings()
        {
            // The check runs only when strict serial mode goes from off in the stored settings to
            // on in the form. Leaving it on, or turning it off, skips the check.
            if (!FormPlugin.DefaultSettings.is_no_hasah_strict && chHasSerialStrict.Checked)
            {
                FormPlugin.SetProcessMsg("Серверийн батлагааг зөвшөөрөл шалгаж байна...");

                // The procedure is called with a literal 0 and the server text. Success is judged
                // only by the absence of a SqlException; any SqlException aborts the save before
                // any setting is written.
                SqlCommand cmd_check_branch_has_hash = new SqlCommand("AP_DeviceInfo_Check_Serial 0, @is_strict", this.Conn);
                cmd_check_branch_has_hash.Parameters.Add("@is_strict", SqlDbType.NVarChar, 50).Value = txServerHasBranch.Text.Trim();
                // CommandTimeout is in seconds, so this allows 6000 seconds for the check.
                cmd_check_branch_has_hash.CommandTimeout = 6000;
                try
                {
                    cmd_check_branch_has_hash.ExecuteNonQuery();
                }
                catch (SqlException sqlex)
                {
                    cmd_check_branch_has_hash.Dispose();
                    FormPlugin.SetOrShowErrMsg("Сонгосон серверт ЗБ, ОБЕГ-ын бүртгэлтэй(баталгаажсан) төхөөрөмжүүд (энэ төхөөрөмжөөс өөр) олдсонтой холбогдлыг нь таслаад өөр серверийн сонголт хийхэд цахим баримтын төхөөрөмж залгагдана. \r\nАлдаа:" + sqlex.Message);
                    return;
                }
                cmd_check_branch_has_hash.Dispose();
            }

            FormPlugin.SetProcessMsg("Холболтын мэдээлэл хадгалж байна...");
            SqlCommand cmd = new SqlCommand(string.Empty, this.Conn);
            // A deviceInfoId of -1 means no stored record yet, so the insert procedure is used.
            // Otherwise the id is put into the command text, for example 15 gives "AU_DeviceInfo
            // 15".
            if (this.deviceInfoId == -1)
            {
                cmd.CommandText = "AI_DeviceInfo";
            }
            else
            {
                cmd.CommandText = "AU_DeviceInfo " + this.deviceInfoId.ToString();
            }
            cmd.Parameters.Add("@branchCode", SqlDbType.Int).Value = cbBranch.EditValue;
            // Instance and database name pass through ConvertAsciiToUnicode before binding; the
            // serial and strict text are bound as trimmed.
            cmd.Parameters.Add("@instance", SqlDbType.NVarChar, 200).Value = this.ConvertAsciiToUnicode(ssql2.Text.Trim());
            cmd.Parameters.Add("@is_strict", SqlDbType.NVarChar, 50).Value = txServerHasBranch.Text.Trim();
            cmd.Parameters.Add("@database_name", SqlDbType.NVarChar, 500).Value = this.ConvertAsciiToUnicode(database_name.Text.Trim());
            cmd.Parameters.Add("@database_serial", SqlDbType.NVarChar, 50).Value = txDatabaseSerial.Text.Trim();
            cmd.Parameters.Add("@database_brid", SqlDbType.Int).Value = cbPrimaryWarehouse.EditValue;
            // A blank short branch name is stored as database NULL, not as an empty string.
            if (cbBranchSName.Text.Trim() != string.Empty)
            {
                cmd.Parameters.Add("@branchName", SqlDbType.NVarChar, 50).Value = cbBranchSName.Text.Trim();
            }
            else
            {
                cmd.Parameters.Add("@branchName", SqlDbType.NVarChar, 50).Value = DBNull.Value;
            }

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException sqlex)
            {
                FormPlugin.SetOrShowErrMsg("Системийн бүх холболтын мэдээллийг хадгалах явцад алдаа гарлаа. \r\nАлдаа:" + sqlex.Message);
                return;
            }
            FormPlugin.SetProcessMsg("Холболтын мэдээлэл хадгалж дууссан.");
            // The same command object is reused for each procedure, so its parameters must be
            // cleared first; otherwise the previous procedure's parameters would be sent as well.
            cmd.Parameters.Clear();
            cmd.CommandText = "AU_Device_Action_Option";
            cmd.Parameters.Add("@is_ebarimt_tulugch", SqlDbType.Bit).Value = this.chVATvar.Checked;
            cmd.Parameters.Add("@backup_tb", SqlDbType.NVarChar, 100).Value = ((object)cbBackupDatabases.EditValue).ToString().Trim();
            cmd.Parameters.Add("@is_calc_cost", SqlDbType.Bit).Value = this.chkIncludeCost.Checked;
            cmd.Parameters.Add("@is_require_partner", SqlDbType.Bit).Value = this.chkRequirePartnerOnLoan.Checked;
            cmd.Parameters.Add("@is_same_price", SqlDbType.Bit).Value = this.chkSamePriceChecked.Checked;
            cmd.Parameters.Add("@is_log_user_action", SqlDbType.Bit).Value = this.chkIsLogUserAction.Checked;
            cmd.Parameters.Add("@is_use_sale_price_unit", SqlDbType.Bit).Value = this.chkUseSalePriceUnit.Checked;
            cmd.Parameters.Add("@is_no_hasah_strict", SqlDbType.Bit).Value = this.chHasSerialStrict.Checked;
            cmd.Parameters.Add("@is_refresh_home_auto", SqlDbType.Bit).Value = this.chkIsAutoRefreshHome.Checked;
            cmd.Parameters.Add("@auto_sync_VAT", SqlDbType.Bit).Value = this.chkAutoSyncVat.Checked;
            cmd.Parameters.Add("@is_supplier", SqlDbType.Bit).Value = this.chIsSupplier.Checked;
            cmd.Parameters.Add("@is_enable_receipt_variety", SqlDbType.Bit).Value = this.chkEnableDishTypes.Checked;
            cmd.Parameters.Add("@is_emdjor100", SqlDbType.Bit).Value = this.chk_emdjor100_enabled.Checked;
            // When a database type is chosen, its row in the tbTypeDatabaseDS table is looked up
            // by type_id and its value_var is sent. A missing row or a null value_var sends NULL,
            // and with no type chosen both parameters are NULL.
            if (!NULL.Contains(cbTypeDatabase.EditValue))
            {
                cmd.Parameters.Add("@type_database", SqlDbType.NVarChar, 50).Value = cbTypeDatabase.EditValue;
                DataRow[] rs = curDS.Tables[tbTypeDatabaseDS].Select("type_id='" + (cbTypeDatabase.EditValue).ToString() + "'");
                if (rs.Length != 0 && !NULL.Contains(rs[0]["value_var"]))
                {
                    cmd.Parameters.Add("@type_database_value", SqlDbType.NVarChar, 50).Value = rs[0]["value_var"].ToString();
                }
                else
                {
                    cmd.Parameters.Add("@type_database_value", SqlDbType.NVarChar, 50).Value = DBNull.Value;
                }
            }
            else
            {
                cmd.Parameters.Add("@type_database", SqlDbType.NVarChar, 50).Value = DBNull.Value;
                cmd.Parameters.Add("@type_database_value", SqlDbType.NVarChar, 50).Value = DBNull.Value;
            }
            cmd.Parameters.Add("@is_requireReceiveEbarimtInfo", SqlDbType.Bit).Value = this.cb_requireReceiveEbarimtInfo.Checked;
            // @vatRegNo receives the txVatPOSApiUrl text, the same text later stored as
            // posapi3_URL_base.
            cmd.Parameters.Add("@vatRegNo", SqlDbType.NVarChar, 100).Value = this.txVatPOSApiUrl.Text.Trim();
            cmd.Parameters.Add("@vatMerchantCode", SqlDbType.NVarChar, 50).Value = this.cbMerchantCode.EditValue;
            cmd.Parameters.Add("@ismerchantloan", SqlDbType.Bit).Value = this.chIsLender.Checked;
            cmd.Parameters.Add("@is_individual_stockout", SqlDbType.Bit).Value = this.chkIsIndividualStockOut.Checked;
            cmd.Parameters.Add("@is_individual_invoice", SqlDbType.Bit).Value = this.chkIsIndividualInvoice.Checked;
            cmd.Parameters.Add("@AI_print_template", SqlDbType.Bit).Value = this.chk_AI_print_template.Checked;
            cmd.Parameters.Add("@AI_print_stockout", SqlDbType.Bit).Value = this.chk_AI_print_stockout.Checked;
            cmd.Parameters.Add("@AI_print_invoice", SqlDbType.Bit).Value = this.chk_AI_print_invoice.Checked;
            cmd.Parameters.Add("@AI_print_template_limit_count", SqlDbType.Int).Value = this.tbAI_Invoice_Limit_Count.Value;

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException sqlex)
            {
                FormPlugin.SetOrShowErrMsg("Холболтууд хадгалах үйлдэлд алдаа гарлаа. \r\nАлдаа:" + sqlex.Message);
                return;
            }

            // The individual stock-out procedure runs only on a change from unchecked at load time
            // (loaded_individual_stockout) to checked now. Unchecking it, or leaving it checked,
            // sends nothing. The call has no parameters.
            if (this.chkIsIndividualStockOut.Checked && this.loaded_individual_stockout != this.chkIsIndividualStockOut.Checked)
            {
                cmd.Parameters.Clear();
                cmd.CommandText = "AU_Device_Individual_StockOut";
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException sqlex)
                {
                    FormPlugin.SetOrShowErrMsg("Тусдаа зарлагын тохиргоо хадгалах үйлдэлд алдаа гарлаа. \r\nАлдаа:" + sqlex.Message);
                    return;
                }
            }

            cmd.Parameters.Clear();
            // The primary warehouse id is placed in the command text. The values sent here are the
            // ones cbPrimaryWarehouse_EditValueChanged filled from that warehouse's row, unless
            // the user edited them.
            cmd.CommandText = "AU_DeviceCost " + (this.cbPrimaryWarehouse.EditValue).ToString();
            cmd.Parameters.Add("@branchName", SqlDbType.NVarChar, 50).Value = this.cbMerchantTin.Text.Trim();
            cmd.Parameters.Add("@cost_tax_per", SqlDbType.NVarChar, 50).Value = this._cbStVATPer.EditValue;
            cmd.Parameters.Add("@cost_cit_per", SqlDbType.NVarChar, 50).Value = this._cbStCITTaxPer.EditValue;
            // An empty _cbStNext value is sent as NULL; otherwise the trimmed text goes through
            // ConvertAsciiToUnicode.
            if (!NULL.Contains(this._cbStNext.EditValue))
            {
                cmd.Parameters.Add("@cost_del_substract", SqlDbType.NVarChar, 50).Value = this.ConvertAsciiToUnicode(this._cbStNext.EditValue.ToString().Trim());
            }
            else
            {
                cmd.Parameters.Add("@cost_del_substract", SqlDbType.NVarChar, 50).Value = DBNull.Value;
            }
            cmd.Parameters.Add("@cost_caption", SqlDbType.NVarChar, 500).Value = this.ConvertAsciiToUnicode(this._cbStCaption.EditValue.ToString().Trim());

            try
            {
                cmd.ExecuteNonQuery();
            }
            catch (SqlException sqlex)
            {
                FormPlugin.SetOrShowErrMsg("Холболтууд нөхөн төлбөрийн мэдээлэл хадгалах үйлдэлд алдаа гарлаа. \r\nАлдаа:" + sqlex.Message);
                return;
            }
            //Салбарт анхдагч агуулахийг тохируулна
            if (ischangewh)
            {
                // The default warehouse is written only when ischangewh is set. An empty warehouse
                // choice is sent as NULL, and the row is keyed by this machine's com_hdd_id and
                // the primary warehouse.
                cmd.Parameters.Clear();
                cmd.CommandText = "AU_DeviceWarehouse";
                if (!NULL.Contains(cbWarehouse.EditValue))
                {
                    cmd.Parameters.Add("@deviceWarehouse_id", SqlDbType.NVarChar, 50).Value = cbWarehouse.EditValue;
                }
                else
                {
                    cmd.Parameters.Add("@deviceWarehouse_id", SqlDbType.NVarChar, 50).Value = DBNull.Value;
                }
                cmd.Parameters.Add("@hdd_id", SqlDbType.NVarChar, 100).Value = FormPlugin.com_hdd_id;
                cmd.Parameters.Add("@branchCode", SqlDbType.Int).Value = this.cbPrimaryWarehouse.EditValue;

                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (SqlException sqlex)
                {
                    FormPlugin.SetOrShowErrMsg("Холболтууд хадгалах үйлдэлд алдаа гарлаа. \r\nАлдаа:" + sqlex.Message);
                    return;
                }
                // The warehouse data is reloaded only after the update has succeeded.
                InitializeWarehouse();
            }
            cmd.Parameters.Clear();

            // From here on, steps use their own command objects or the web API helpers, so this
            // command is released.
            cmd.Dispose();


            // The flag records an off-to-on change of VAT. It must be computed before
            // is_enable_VAT is overwritten two lines later, or the change could not be seen.
            bool is_enable_VAT_adjustment_positive = false;
            try
            {
                // Form values are copied into the in-memory settings. Any exception here, such as
                // a Convert failure or an empty type lookup, cancels the dialog and returns.
                // Database writes already made are not undone.
                FormPlugin.DefaultSettings.IsCalcCost = this.chkIncludeCost.Checked;
                FormPlugin.DefaultSettings.backup_interval = Convert.ToInt32(this.nudBackupInterval.Value);
                FormPlugin.DefaultSettings.IsCalcMinus = this.chkCalcMinus.Checked;
                if (!FormPlugin.DefaultSettings.is_enable_VAT && chkenable_VAT.Checked) is_enable_VAT_adjustment_positive = true;
                FormPlugin.DefaultSettings.is_enable_VAT = this.chkenable_VAT.Checked;
                FormPlugin.DefaultSettings.HasZenrito = this.chkNaturalTax.Checked;
                FormPlugin.DefaultSettings.is_VAT_tulugch = this.chVATvar.Checked;
                FormPlugin.DefaultSettings.is_no_hasah_strict = this.chHasSerialStrict.Checked;
                // The time is stored in minutes: hours times 60 plus minutes. For example, 2 hours
                // and 15 minutes gives 135.
                FormPlugin.DefaultSettings.auto_sync_VAT_time = Convert.ToInt32((this.nudAutoSyncVat.Value * 60) + this.nudSyncVatMinutes.Value);
                FormPlugin.DefaultSettings.pos_display_name = this.txPOSDisplayName.Text;
                FormPlugin.DefaultSettings.IsRequirePartnerOnZeeleer = this.chkRequirePartnerOnLoan.Checked;
                FormPlugin.DefaultSettings.active_warehouse_id = Convert.ToInt32(this.cbPrimaryWarehouse.EditValue);
                FormPlugin.DefaultSettings.IsSamePriceChecked = this.chkSamePriceChecked.Checked;
                FormPlugin.DefaultSettings.IsAutoLoadUldegdel = this.chkAutoLoadUldegdel.Checked;
                FormPlugin.DefaultSettings.IsEPosConnected = this.chkEPosConnected.Checked;
                FormPlugin.DefaultSettings.epos_reader_id = this.txEPosReaderId.Text.Trim();
                FormPlugin.DefaultSettings.IsZenritoBarigchCanEditTsahim = this.chkZenritoCanEditEbarimt.Checked;
                FormPlugin.DefaultSettings.nd_send_interval = Convert.ToInt32(this.cbNdSendInterval.EditValue);
                FormPlugin.DefaultSettings.is_show_reclampanel = this.chkShowReclamPanel.Checked;
                FormPlugin.DefaultSettings.FileArchive_Folder = this.cbBackupDatabases.Text.Trim();
                FormPlugin.DefaultSettings.update_interval = Convert.ToInt32(this.nudUpdateInterval.Value);
                FormPlugin.DefaultSettings.is_log_user_action = this.chkIsLogUserAction.Checked;
                FormPlugin.DefaultSettings.is_use_sale_price_unit = this.chkUseSalePriceUnit.Checked;
                FormPlugin.DefaultSettings.is_refresh_home_auto = this.chkIsAutoRefreshHome.Checked;
                // The POS API version is set to 3, and the EMD version to 1 a few lines below,
                // whatever the form shows.
                FormPlugin.DefaultSettings.posapi_Version = FormPlugin.DefaultSettings.POSAPI_VERSION.VERSION_3;
                FormPlugin.DefaultSettings.posapi3_URL_base = this.txVatPOSApiUrl.Text.Trim();
                FormPlugin.DefaultSettings.active_warehouse_merchantTin = this.cbMerchantTin.Text.Trim();
                // The district code is replaced only when both parts are chosen, and it joins the
                // two trimmed values, for example "01" and "23" give "0123". Otherwise the
                // previous code is kept.
                if (!NULL.Contains(this.cb_districtBuilding.EditValue) && !NULL.Contains(this.cb_districtRec.EditValue))
                {
                    FormPlugin.DefaultSettings.district_code = this.cb_districtBuilding.EditValue.ToString().Trim() + this.cb_districtRec.EditValue.ToString().Trim();
                }
                FormPlugin.DefaultSettings.emdjor_Version = FormPlugin.DefaultSettings.EMDJOR_VERSION.VERSION_1;
                EMD_Staffs.Actions.is_EMDJOR100_approved = this.chk_emdjor100_enabled.Checked;
                // [0] assumes a row for the selected type exists. If none exists, the
                // IndexOutOfRangeException is caught below and the save is cancelled.
                if (this.chk_emdjor100_enabled.Checked && !NULL.Contains(this.cbTypeDatabase.EditValue)) EMD_Staffs.Actions.EMDJOR100_regno = curDS.Tables[tbTypeDatabaseDS].Select("type_id='" + (this.cbTypeDatabase.EditValue).ToString() + "'")[0]["tb_Plate"].ToString();
            }
            catch (Exception ex)
            {
                FormPlugin.SetOrShowErrMsg("Тохиргоо сервер суулгах явцад алдаа гарлаа. \r\nАлдаа:" + ex.Message);
                this.DialogResult = DialogResult.Cancel;
                return;
            }
            // After the in-memory copy, supplier data for the primary warehouse is reloaded. A
            // qualifying first row can replace the is_VAT_tulugch value just taken from chVATvar.
            FormPlugin.DBRes.Fill(curDS, "AG_GetSupplier " + (cbPrimaryWarehouse.EditValue).ToString(), "AG_GetSupplier");

            if (curDS.Tables["AG_GetSupplier"].Rows.Count > 0)
            {
                DataRow supplierRow = curDS.Tables["AG_GetSupplier"].Rows[0];
                string aa1_stupa_code = supplierRow["aa1_stupa_code"].ToString().Trim();

                // The override applies only if the trimmed code is none of the listed literals, is
                // at least 7 characters long, has aa1_vat_auto_ff present and true, and has a
                // non-null vat_free_code. A 6-character code fails the length test.
                if (aa1_stupa_code != "99999999" && aa1_stupa_code != "88888888" && aa1_stupa_code != "77777777" && aa1_stupa_code != "0000000" && aa1_stupa_code != "-1" && aa1_stupa_code.Length >= 7 && !NULL.Contains(supplierRow["aa1_vat_auto_ff"]) && Convert.ToBoolean(supplierRow["aa1_vat_auto_ff"]) && !NULL.Contains(supplierRow["vat_free_code"]))
                {
                    FormPlugin.DefaultSettings.is_VAT_tulugch = Convert.ToBoolean(supplierRow["vat_free_code"]);
                }
            }

            FormPlugin.SetProcessMsg("Параметрүүдийг файлруу хадгалж болох хар хэсэгт бэлтгэж байна...");

            //Параметр файлруу хадгал

            if (!FormPlugin.DefaultSettings.CreateOrSaveParamsFile())
            {
                // If the parameter file cannot be written, no message is shown here. Every later
                // step, including IsDBChanged, is skipped.
                return;
            }

            // Supplier data is downloaded only when both flags are set. The parameters added here
            // are used by the web call that follows.
            if (this.download_supplier && this.customer_plugin_available)
            {
                FormPlugin.SetProcessMsg("Харилцагчдын мэдээлэл татаж байна...");

                this.webapi_add_sql_param("@aa1_branch_code", "nvarchar", 50, FormPlugin.com_regno);
                this.webapi_add_sql_param("@is_supplier", "bit", 0, this.chIsSupplier.Checked);
                this.webapi_add_sql_param("@vd_code", "nvarchar", 50, FormPlugin.ISNULL(this.cbSupplier.EditValue, DBNull.Value));
                this.webapi_add_sql_param("@vatpayer_receive", "bit", 0, FormPlugin.ISNULL(this.cb_receiveVatpayer.EditValue, DBNull.Value));
                this.webapi_add_sql_param("@aa1_code", "nvarchar", 500, this.ConvertAsciiToUnicode(this.cb_supplierCode.EditValue.ToString().Trim()));
                this.webapi_add_sql_param("@aa1_ner", "nvarchar", 100, this.ConvertAsciiToUnicode(this.cb_supplierName.EditValue.ToString().Trim()));
                this.webapi_add_sql_param("@gereegui_hugatsaa_honog", "int", 0, this.nudContractPeriod.Value);
                this.webapi_add_sql_param("@isSuppliesBarter", "bit", 0, this.chIsSuppBaraaTatna.Checked);
                if (!this.webapi_dbres_fill_full(new DataSet(), "AG_DownloadSupplier", false, "@link_serial_json", "AG_SvDownloadSupplier", "@svdownloadsupplier_json").is_succeeded) return;
                // The second call runs only when a supplier is chosen, and it passes that
                // supplier's value as its argument. Either call failing ends the save.
                if (!NULL.Contains(this.cbSupplier.EditValue) && !this.webapi_dbres_fill_full(new DataSet(), "AG_GetDownloadSupplierTin", false, this.cbSupplier.EditValue.ToString(), "AG_SvDownloadSupplier", "@tin_json").is_succeeded) return;

            }

            // E-receipt information is fetched only in the save that turns VAT on, not in later
            // saves. The non-short-circuit & evaluates both booleans but gives the same result as
            // &&.
            if (this.chkenable_VAT.Checked & is_enable_VAT_adjustment_positive)
            {
                FormPlugin.SetProcessMsg("И-Баримтын мэдээлэл татаж байна...");

                // On success the branch number, POS id and register number reported by the API are
                // copied into the settings, and any warning is built from extraInfo.
                API_Info inf = EBarimt_Staffs.Actions.API_getInformation();
                if (inf.is_succeeded)
                {
                    FormPlugin.DefaultSettings.posapi_branchNo = inf.branchNo;
                    FormPlugin.DefaultSettings.posapi_id = inf.posId;
                    FormPlugin.DefaultSettings.posapi_regno = inf.registerNo;
                    string warning = string.Empty;
                    if (inf.extraInfo != null)
                    {
                        if (inf.extraInfo.lastSentDate != null && inf.extraInfo.lastSentDate != string.Empty)
                        {
                            // Only whole days count. For example, 3 days and 20 hours gives Days 3
                            // and the first warning; 4 days gives the second warning; under 3 days
                            // adds no date warning.
                            TimeSpan sinceLastSent = DateTime.Now - Convert.ToDateTime(inf.extraInfo.lastSentDate);
                            if (sinceLastSent.Days == 3)
                            {
                                warning = "Сүүлд мэдээлэл илгээснээс хойш 3 хоног өнгөрлөө. Мэдээллээ илгээнэ үү.";
                            }
                            if (sinceLastSent.Days > 3)
                            {
                                warning = "Сүүлд мэдээлэл илгээснээс хойш 3-аас дээш хоног өнгөрсөн байна. Мэдээллээ яаралтай илгээнэ үү.";
                            }
                        }
                        else
                        {
                            warning = "Илгээсэн мэдээллийн огноо олдсонгүй.";
                        }
                        // The two lottery checks are independent. A count of 0 appends both lines,
                        // and a count of 50 appends only the first.
                        if (Convert.ToInt32(inf.extraInfo.countLottery) < 100)
                        {
                            warning += "\r\nСугалааны үлдэгдэл 100-аас бага байна.";
                        }
                        if (Convert.ToInt32(inf.extraInfo.countLottery) <= 0)
                        {
                            warning += "\r\nСугалааны үлдэгдэл дууссан байна.";
                        }
                    }
                    else
                    {
                        warning = "Илгээсэн мэдээллийн огноо олдсонгүй.";
                    }
                    if (warning != string.Empty)
                    {
                        // The warning goes to the loading form's success message, so it is shown
                        // without stopping the save.
                        FormPlugin.fLoadingForm.success_msg = warning;
                    }
                }
                else
                {
                    // When the fetch fails, posapi_id is set to "AUTO" and the error is shown. The
                    // method does not return, so the remaining steps still run.
                    FormPlugin.DefaultSettings.posapi_id = "AUTO";
                    FormPlugin.SetOrShowErrMsg(inf.errmsg);
                }
            }
            //Төхөөрөмж болон барааны үлдэгдлийг харах сонгосон агуулахаас өөрчлөлт гарсан бол төхийрөмжийн агуулах хадгалах
            if (curwarehouse != selected_warehouse)
            {
                // Both warehouse fields are made equal in cbPrimaryWarehouse_EditValueChanged, so
                // this runs only after one of them has been changed elsewhere. A curwarehouse of
                // -1 or below is stored as NULL.
                SqlCommand cmdAccess = new SqlCommand("AU_DeviceAccessWarehouse", this.Conn);
                cmdAccess.Parameters.Add("@hdd_id", SqlDbType.NVarChar, 200).Value = FormPlugin.com_hdd_id;
                if (curwarehouse > -1)
                {
                    cmdAccess.Parameters.Add("@warehouse_id", SqlDbType.Int).Value = curwarehouse;
                }
                else
                {
                    cmdAccess.Parameters.Add("@warehouse_id", SqlDbType.Int).Value = DBNull.Value;
                }
                try
                {
                    cmdAccess.ExecuteNonQuery();
                }
                catch (Exception ex)
                {
                    // Unlike the SqlCommand steps above, this catch takes any Exception.
                    // Parameters are cleared and the command is disposed before reporting.
                    cmdAccess.Parameters.Clear();
                    cmdAccess.Dispose();
                    FormPlugin.SetOrShowErrMsg("Төхөөрөмж болон барааны үлдэгдлийг харах агуулах хадгалах үйлдэлд алдаа гарлаа. Алдаа:" + ex.Message);
                    return;
                }
                cmdAccess.Parameters.Clear();
                cmdAccess.Dispose();
            }

            // When the database is online, the database name, server and serial are registered
            // through the web API. A failure shows its message and returns before IsDBChanged is
            // set.
            if (FormPlugin.is_db_online)
            {
                webapi_add_sql_param("@db_name", "nvarchar", 50).value = this.Conn.Database;
                webapi_add_sql_param("@instance_src", "nvarchar", 50).value = FormPlugin.com_server.ToString();
                webapi_add_sql_param("@aa1_branch_code", "nvarchar", 50).value = this.txDatabaseSerial.Text.Trim();

                Common_Output output = webapi_dbres_fill_full("AG_DeviceInfo", "@link_serial_json", "AG_SvDeviceInfo");
                if (!output.is_succeeded)
                {
                    FormPlugin.SetOrShowErrMsg(output.msg);
                    return;
                }
            }

            // This line is reached only when every earlier step has succeeded.
            this.IsDBChanged = true;
        }

        /// <summary>
        /// The trimmed serial must be exactly 7 or 10 characters; any other length shows a message
        /// and stops. RegisterCheck then runs through ShowLoading with its Process and OnSucceeded
        /// methods, with this form set as its owner and a fresh result object.
        /// </summary>
        private void Button3_Click(object sender, EventArgs e)
        {

            RegisterCheck check = new RegisterCheck();
            check.owner = this;
            if (this.txDatabaseSerial.Text.Trim().Length != 7 && this.txDatabaseSerial.Text.Trim().Length != 10)
            {
                MessageBox.Show("Байгууллагын регистрийн дугаар 7 тэмдэгтэй байх ёстой.");
                return;
            }

            check.result = new FormPlugin.Common_Output();
            FormPlugin.ShowLoading(check.Process, check.OnSucceeded);
        }
        /// <summary>
        /// The machine list opens modally on the same connection. Only if it reports a change is
        /// the device list reloaded into GetDeviceInfo and rebound to cbBranch. The dialog is
        /// disposed in both cases.
        /// </summary>
        private void Button1_Click(object sender, EventArgs e)
        {
            FMachineList machineList = new FMachineList();
            machineList.Conn = this.Conn;
            machineList.ShowDialog();
            if (machineList.IsDBChanged)
            {
                FormPlugin.DBRes.Fill(this.curDS, "AL_Device_InfoS 1", "GetDeviceInfo");
                this.cbBranch.Properties.DataSource = this.curDS.Tables["GetDeviceInfo"];
            }

            machineList.Dispose();
        }
        /// <summary>
        /// Changes are ignored while isLoading is set. Otherwise the selected branch's branchCode
        /// is copied into cbPrimaryWarehouse, which runs that editor's change handler and reloads
        /// the merchant and access-warehouse fields.
        /// </summary>
        private void cbBranch_EditValueChanged(object sender, EventArgs e)
        {
            if (isLoading) return;
            int branchCode = -1;
            if (!NULL.Contains(this.cbBranch.GetColumnValue("branchCode")))
            {
                branchCode = Convert.ToInt32(this.cbBranch.GetColumnValue("branchCode"));
                this.cbPrimaryWarehouse.EditValue = branchCode;
            }

        }

        /// <summary>
        /// The raw JSON from a version 3 information request is shown through the error message
        /// path.
        /// </summary>
        private void btnSyncLogGet_Click(object sender, EventArgs e)
        {
            FormPlugin.SetOrShowErrMsg(EBarimt_Staffs.Actions.API_getInformation(FormPlugin.DefaultSettings.POSAPI_VERSION.VERSION_3).json);
        }

        /// <summary>
        /// The warehouse row is found by aa1_stupa_id, and its columns fill the merchant and tax
        /// fields as written. _cbStVATPer must be set before _cbStCITTaxPer, because its own
        /// handler reloads the CIT list and clears that field.
        /// </summary>
        private void cbPrimaryWarehouse_EditValueChanged(object sender, EventArgs e)
        {
            DataRow[] rows = NULL.Contains(this.cbPrimaryWarehouse.EditValue) ? new DataRow[0] : this.curDS.Tables[tbWarehouse].Select("aa1_stupa_id=" + (this.cbPrimaryWarehouse.EditValue).ToString());
            if (rows.Length != 0)
            {
                this.cbMerchantTin.EditValue = rows[0]["value_var"];
                this._cbStVATPer.EditValue = rows[0]["merchantTin"];
                this._cbStCITTaxPer.EditValue = rows[0]["tax_system_code"];
                this._cbStNext.EditValue = rows[0]["merchantCode"];
                this._cbStCaption.EditValue = rows[0]["cost_caption"];
                object isVatPayer = FormPlugin.ISNULL(rows[0]["is_VAT_taxpayer"], DBNull.Value);
                object isCityTaxPayer = FormPlugin.ISNULL(rows[0]["is_city_tax_payer"], DBNull.Value);
                object isFree = FormPlugin.ISNULL(rows[0]["is_free"], DBNull.Value);

                // The text starts at a default and each later true flag overwrites it, so the last
                // true check wins. For example, with is_VAT_taxpayer and is_free both true, the
                // is_free text is kept.
                this.vatPayerName = "Хувь хүн";
                if (!NULL.Contains(isVatPayer) && Convert.ToBoolean(isVatPayer))
                {
                    this.vatPayerName = "И-Баримт хүлээн авч эхлэхэд НӨАТ төлөгч болж өөрчлөгдөнө";
                }
                if (!NULL.Contains(isCityTaxPayer) && Convert.ToBoolean(isCityTaxPayer))
                {
                    this.vatPayerName = "И-Баримт хүлээн авч эхлэхэд НХАТ төлөгч болж өөрчлөгдөнө";
                }
                if (!NULL.Contains(isFree) && Convert.ToBoolean(isFree))
                {
                    this.vatPayerName = "НӨАТ-àà tö`ëáºð áàðààíû æàãñààëò ò¿ð õ¿ëýýæ áàéíà";
                }
            }
            else
            {
                this.cbMerchantTin.EditValue = DBNull.Value;
                this._cbStVATPer.EditValue = DBNull.Value;
                this._cbStCITTaxPer.EditValue = DBNull.Value;
                this._cbStNext.EditValue = string.Empty;
                this._cbStCaption.EditValue = string.Empty;
            }
            // Both warehouse trackers are reset to -1 before the reload. If an access row exists,
            // both get its stcard_rowid, so they start equal and SaveSettings skips the access
            // update until one of them changes.
            this.tbSerialNumber.EditValue = string.Empty;
            curwarehouse = -1;
            selected_warehouse = -1;
            if (!NULL.Contains(this.cbPrimaryWarehouse.EditValue))
            {
                // These parameters are added to DBRes just before Fill and are used by that call.
                FormPlugin.DBRes.AddParam(new SqlParameter("@database_brid", SqlDbType.Int)).Value = (this.cbPrimaryWarehouse.EditValue).ToString();
                FormPlugin.DBRes.AddParam(new SqlParameter("@hdd_id", SqlDbType.NVarChar, 200)).Value = FormPlugin.com_hdd_id;
                FormPlugin.DBRes.Fill(this.curDS, "AL_DeviceAccessWarehouse", "AL_DeviceAccessWarehouse");
                if (this.curDS.Tables["AL_DeviceAccessWarehouse"].Rows.Count > 0)
                {
                    DataRow accessRow = this.curDS.Tables["AL_DeviceAccessWarehouse"].Rows[0];
                    curwarehouse = Convert.ToInt32(accessRow["stcard_rowid"]);
                    selected_warehouse = curwarehouse;
                    this.tbSerialNumber.Text = accessRow["branch_name"].ToString();
                }
            }
        }
        /// <summary>
        /// The CIT rate list is reloaded for the chosen VAT rate, with NULL when none is chosen.
        /// The current CIT selection is cleared so it cannot point to a rate that is no longer in
        /// the list.
        /// </summary>
        private void _cbStVATPer_EditValueChanged(object sender, EventArgs e)
        {
            if (!NULL.Contains(this._cbStVATPer.EditValue))
            {
                FormPlugin.DBRes.AddParam(new SqlParameter("@cost_tax_per", SqlDbType.NVarChar, 50)).Value = this._cbStVATPer.EditValue;
            }
            else
            {
                FormPlugin.DBRes.AddParam(new SqlParameter("@cost_tax_per", SqlDbType.NVarChar, 50)).Value = DBNull.Value;
            }
            FormPlugin.DBRes.Fill(this.curDS, "AL_CostCitTaxPer", tbCitTaxPerDS);
            this._cbStCITTaxPer.Properties.DataSource = this.curDS.Tables[tbCitTaxPerDS];
            this._cbStCITTaxPer.EditValue = DBNull.Value;
        }
        /// <summary>
        /// The record choice is cleared first. With no building chosen, its list is emptied;
        /// otherwise it is rebuilt from tbMerchanteri rows whose tax_payer_rd matches, keeping only
        /// the code and name columns as strings.
        /// </summary>
        private void cb_districtBuilding_EditValueChanged(object sender, EventArgs e)
        {
            cb_districtRec.EditValue = null;
            if (NULL.Contains(cb_districtBuilding.EditValue))
            {
                cb_districtRec.Properties.DataSource = null;
                return;
            }

            DataTable districts = new DataTable();
            districts.Columns.Add("tax_payer_code", typeof(string));
            districts.Columns.Add("branch_name", typeof(string));

            foreach (DataRow row in curDS.Tables[tbMerchanteri].Select("tax_payer_rd='" + (cb_districtBuilding.EditValue).ToString() + "'"))
            {
                districts.Rows.Add(new object[] { row["tax_payer_code"].ToString(), row["branch_name"].ToString() });
            }
            cb_districtRec.Properties.DataSource = districts;

        }
    }
}
