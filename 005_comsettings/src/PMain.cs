using System;
using System.Data;
using System.Net.Http;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using PluginInterface;
using EBarimt_Staffs;

namespace com_settings
{
    public partial class PMain : FormPlugin
    {
        /// <summary>
        /// Runs every check first and gathers all failures into one message, so the user sees every
        /// problem at once. It saves only when no check fails, and it may then close the
        /// application when the registration number has changed.
        /// </summary>
        private void btnSave_Click(object def, EventArgs eventArgs)
        {
            string error_message;
            string logged_err;
            string sub_regno;
            DataRow[] drs;
            Common_Output output;
            Common_Output output2;
            FSerial fser;
            var is_regno_changed = false;
            logged_err = string.Empty;
            // Each failed check appends one line ending in Consts.NL. A non-empty result at the
            // end blocks saving.
            error_message = string.Empty;

            if (iw.Text.Trim() == string.Empty)
            {
                error_message += "РД хоосон байна." + Consts.NL;
            }
            if (jy.Text.Trim().Length == 0)
            {
                error_message += "Дансны дугаар хоосон байна." + Consts.NL;
            }
            else if (jy.Text.Trim().Length < 6)
            {
                error_message += "Дансны дугаар 10 оронтой байна." + Consts.NL;
            }

            if (NULL.Contains(jd.EditValue))
            {
                error_message += "Дансны банк хоосон байна." + Consts.NL;
            }

            if (NULL.Contains(ky.EditValue))
            {
                error_message += "Валют хоосон байна." + Consts.NL;
            }

            if (ny.EditValue.ToString() == "Байгууллага")
            {
                if (NULL.Contains(mp.EditValue))
                {
                    error_message += "Дугаарласан дуусгавартай жагсаах нөхцөл хоосон байна." + Consts.NL;
                }
                if (NULL.Contains(mo.EditValue))
                {
                    error_message += "Салбар дугаар шууд дамжуулах нөхцөл хоосон байна." + Consts.NL;
                }
            }

            if (jg.Text.Trim().Length < 7)
            {
                error_message += "Байгууллагын РД байхгүй эсвэл буруу байна." + Consts.NL;
            }
            else
            {
                // The six fixed numbers below are treated separately from real registration
                // numbers and skip the digit and tax service checks further down.
                bool is_onlycivilpeople = false;

                if (jg.Text.Trim() == "11111119" ||
                    jg.Text.Trim() == "22222228" ||
                    jg.Text.Trim() == "33333337" ||
                    jg.Text.Trim() == "44444446" ||
                    jg.Text.Trim() == "55555555" ||
                    jg.Text.Trim() == "66666664")
                {
                    is_onlycivilpeople = true;
                }

                bool skip_digits_check = false;
                // skip_digits_check can only be true for a fixed number, so the error below fires
                // exactly when kv is checked and a fixed number is entered.
                if (!kv.Checked && is_onlycivilpeople)
                {
                    skip_digits_check = true;
                }
                if (!skip_digits_check && is_onlycivilpeople)
                {
                    error_message += "РД буруу байна." + Consts.NL;
                }

                // A length under 7 was already reported above. Here 7 characters must all be
                // digits, 10 must pass CheckRegno, and 8, 9 or more than 10 always fail.
                if (ny.EditValue.ToString() == "Байгууллага" && !is_onlycivilpeople)
                {
                    if (jg.Text.Trim().Length == 7)
                    {
                        for (int i = 0; i < 7; i++)
                        {
                            char c = jg.Text.Trim()[i];
                            if (c < '0' || c > '9')
                            {
                                error_message += "РД буруу байна." + Consts.NL;
                                // Stops at the first non-digit so the message is added only once.
                                break;

                            }
                        }

                    }
                    else if (jg.Text.Trim().Length == 10)
                    {
                        if (!CheckRegno(jg.Text.Trim()))
                        {
                            error_message += "Дээд тал 10-н оронтой регистрийн дугаар оруулна уу." + Consts.NL;
                        }
                    }
                    else
                    {
                        error_message += "РД буруу байна." + Consts.NL;
                    }
                }

                // logged_err holds a registration number, not an error text. It is the bank's
                // DEFAULT_REGNO when one is found and non-blank, otherwise the entered number, and
                // it is later shown as the new number.
                long bank_id;
                if (logged_err == string.Empty && !NULL.Contains(jd.EditValue) && long.TryParse(jd.EditValue.ToString(), out bank_id))
                {
                    // bank_id came from long.TryParse, so only digits reach the query text.
                    DBRes.Fill(hq, "select DEFAULT_REGNO from BANK where ID=" + bank_id.ToString(),
                        "TBLREGFROMIBANK");
                    if (hq.Tables["TBLREGFROMIBANK"].Rows.Count > 0 && !NULL.Contains(hq.Tables["TBLREGFROMIBANK"].Rows[0][0]) && hq.Tables["TBLREGFROMIBANK"].Rows[0][0].ToString().Trim().Length > 0)
                        logged_err = hq.Tables["TBLREGFROMIBANK"].Rows[0][0].ToString();
                }
                if (logged_err == string.Empty)
                    logged_err = jg.Text.Trim();

                // The result decides whether the POSAPI v1 warning and application exit run after
                // saving.
                if (logged_err != com_regno.ToString())
                {
                    is_regno_changed = true;
                }
            }



            if (ny.EditValue.ToString() == "Байгууллага")
            {
                TaxNameServiceRes tnsr;
                tnsr = GetCompanyNameFromServer2(jg.Text.Trim());

                // A null or not-found lookup adds no message, so an unreachable tax service does
                // not block saving.
                if (tnsr != null && tnsr.found == true)
                {
                    if (tnsr.vatpayer == false && lf.Checked == true)
                    {
                        error_message += "НӨАТ-ын төлөгч биш байна. И-Баримт-д холбогдох бол и-тусгай татвартай хэрэглээг сонгож хадгална уу." + Consts.NL;
                    }
                    if (tnsr.vatpayer == true && lf.Checked == false)
                    {
                        error_message += "НӨАТ-ын төлөгч байна. И-Ариг-д холбогдох бол и-НӨАТ-ыг сонгож хадгална уу." + Consts.NL;
                    }

                }
            }

            if (ib && ic && chIsSupplier.Checked)
            {
                if (NULL.Contains(kw.EditValue) || kw.EditValue.ToString().Trim() == string.Empty)
                {
                    error_message += "Танд үндсэн категори тогтоогоогүй байна." + Consts.NL;
                }
                if (NULL.Contains(ku.EditValue))
                {
                    error_message += "Макс. НӨАТ-ын төрөл хоосон байна." + Consts.NL;
                }
                if (!is_db_online)
                {
                    error_message += "ТБ-тай онлайн холболт хийгээгүй учраас компани хадгалах боломжгүй." + Consts.NL;
                }
                // Supplier rules: a fixed number is rejected, the length must be 7, 10 or 12, and
                // any length over 7 must also pass CheckRegno.
                if (jg.Text.Trim() == "11111119" ||
jg.Text.Trim() == "22222228" ||
jg.Text.Trim() == "33333337" ||
jg.Text.Trim() == "44444446" ||
jg.Text.Trim() == "55555555" ||
jg.Text.Trim() == "66666664" || ((jg.Text.Trim().Length != 7) && (jg.Text.Trim().Length != 12) && (jg.Text.Trim().Length != 10)) || (jg.Text.Trim().Length > 7 && !CheckRegno(jg.Text.Trim())))
                {
                    error_message += "Тухайн компанийн регистрийн дугаарт зөвшөөрөл өгөөгүй байна." + Consts.NL;
                }
                if (lx.EditValue.ToString().Trim() == string.Empty)
                {
                    error_message += "Татварын албаны дугаар хоосон байна." + Consts.NL;
                }
                if (lm.EditValue.ToString().Trim() == string.Empty)
                {
                    error_message += "Татварын албаны нэр хоосон байна." + Consts.NL;
                }
                if (lb.Text.Trim() == string.Empty)
                {
                    error_message += "Татварын албаны дүүргэн хоосон байна." + Consts.NL;
                }
            }

            // && short-circuits, so CheckIfDravonixDisabledVAT is only called once a connection check
            // has passed.
            if (kv.Checked && CheckForInternetConnection() && CheckIfDravonixDisabledVAT() == true)
            {
                error_message += "Та е-баримт ашигладаг компани тул НӨАТ-ын мэдээлэл, е-баримт ашиглах мэдээлэл хоёр тул хамт байхгүй хоёрыг сонгоно уу." + Consts.NL;
            }
            if (DefaultSettings.is_no_hasah_strict && !ks.Checked)
            {
                // Counts rejected svatrel rows, leaving out RefSelectInv operations. Any non-zero
                // count blocks saving and is shown in the message.
                DBRes.Fill(hq,
                    "select count(1) from svatrel where status=" + ((int)Production.SVAT_RECEIPTS_INFO.STATUS_REJECTED) +
                    " and TYPE!=" + ((int)Base.TOperType.RefSelectInv).ToString() + ""
                    + " and ktact<>dbo.SvatDate(09,01) "
                    ,
                    "TBLHALLSAH");
                int pct_count;
                pct_count = 0;
                // No row or a null count leaves pct_count at 0.
                if (hq.Tables["TBLHALLSAH"].Rows.Count > 0 && !NULL.Contains(hq.Tables["TBLHALLSAH"].Rows[0][0]))
                {
                    pct_count = Convert.ToInt32(hq.Tables["TBLHALLSAH"].Rows[0][0]);
                }
                if (pct_count > 0)
                {
                    error_message += pct_count.ToString() + " ширхэг татгалзагдсан хэвлэж тест татах шаардлагатай баримт байна." + Consts.NL;
                }

            }
            if (kv.Checked)
            {
                if (me.Text.Trim() == string.Empty)
                {
                    error_message += "Ажлын эхлэх цаг хоосон байна." + Consts.NL;

                }
                if (nt.Text.Trim() == string.Empty)
                {
                    error_message += "Ажлын төгсөх цаг хоосон байна." + Consts.NL;

                }
                if (mg.Text.Trim() == string.Empty)
                {
                    error_message += "Салбарын дугаар хоосон байна." + Consts.NL;

                }
                // An empty value was reported just above, so the length rule skips it to avoid a
                // second message. For example, a 13-character number fails.
                if (mg.Text.Trim().Length > 0 && mg.Text.Trim().Length != 11 && mg.Text.Trim().Length != 12 && mg.Text.Trim().Length != 14)
                {
                    error_message += "Салбарын дугаар 11, 12 эсвэл 14 оронтой байна." + Consts.NL;
                }
                if (NULL.Contains(nv.EditValue))
                {
                    error_message += "И-НӨАТ-ын төрөл сонгоогүй байна." + Consts.NL;
                }
            }
            if (mb.Checked)
            {
                if (NULL.Contains(mj.EditValue) || mj.EditValue.ToString().Trim() == string.Empty)
                {
                    error_message += "Он үргэлжилбэрийн хөнгөлөлтийн НӨАТ-ын төрөл хоосон байна." + Consts.NL;
                }
            }
            if (ii && !NULL.Contains(ms.EditValue))
            {
                // Single quotes are doubled so the value stays one literal inside the
                // DataTable.Select filter. Only the first matching row is checked.
                drs = hq.Tables[ih].Select("BAR_LANG_CODE= '" + ms.EditValue.ToString().Replace("'", "''") + "' ");
                if (drs.Length == 0)
                {
                    error_message += "Цахим барааны хэл олдсонгүй." + Consts.NL;
                }
                else
                {
                    if (!(NULL.Contains(drs[0]["TT_PHONE"])) && (drs[0]["TT_PHONE"].ToString().Trim() != string.Empty))
                    {
                        error_message += "Тухайн цахим барааны хэл утас авахгүй болсон байна." + Consts.NL;
                    }
                    if (!(NULL.Contains(drs[0]["TT_IPNET"])) && Convert.ToBoolean(drs[0]["TT_IPNET"]))
                    {
                        error_message += "Тухайн цахим барааны хэл Интернет-г үл тооцдог болсон байна." + Consts.NL;
                    }
                }
            }

            // Both taxpayer ID lookups run only when nt is non-empty.
            if (nt.Text.Trim() != string.Empty)
            {
                if (jg.Text.Trim() != "11111119" &&
                    jg.Text.Trim() != "22222228" &&
                    jg.Text.Trim() != "33333337" &&
                    jg.Text.Trim() != "44444446" &&
                    jg.Text.Trim() != "55555555" &&
                    jg.Text.Trim() != "66666664")
                {
                    output = GetMerchantTIN_by_regno(jg.Text.Trim());
                    // A status of 500 is passed over without a message, so a server-side failure
                    // does not block saving. Any other non-200 or unsuccessful result shows the
                    // service's own msg.
                    if (output.status != 500)
                    {
                        if (output.status != 200 || !output.is_succeeded)
                        {
                            error_message += output.msg + Consts.NL;
                        }
                        else if (output.data.ToString().Trim() != nt.Text.Trim())
                        {
                            error_message += "Байгууллагын ТТД регистрийн дугаартай таарахгүй байна." + Consts.NL;
                        }
                    }
                }
                if (kv.Checked)
                {
                    sub_regno = ux();
                    // An empty sub number or one of the listed fixed numbers skips the lookup.
                    if (sub_regno != string.Empty &&
                        sub_regno != "11111119" &&
                        sub_regno != "55555555" &&
                        sub_regno != "33333337" &&
                        sub_regno != "44444446" &&
                        sub_regno != "66666664")
                    {
                        output2 = GetMerchantTIN_by_regno(sub_regno);
                        if (output2.status != 500)
                        {
                            if (output2.status != 200 || !output2.is_succeeded)
                            {
                                error_message += output2.msg + Consts.NL;
                            }
                            else if (output2.data.ToString().Trim() != mg.Text.Trim())
                            {
                                error_message += "Салбарын ТТД регистрийн дугаартай таарахгүй байна." + Consts.NL;
                            }
                        }
                    }
                }
            }
            if (oj.Checked && om.Text.Trim() == string.Empty)
            {
                error_message +=
                        "Технологийн компанийн мэдээлэл хоосон байна." + Consts.NL;
            }
            // Nothing has been written yet, so returning here leaves the stored settings
            // unchanged.
            if (error_message != string.Empty)
            {
                SetOrShowErrMsg(error_message);
                return;
            }
            // When id is false, a supplier save also needs this dialog to return OK. The form is
            // disposed on both paths.
            if (!id && chIsSupplier.Checked)
            {
                fser = new FSerial();
                fser.target_service_type_code = "0105";
                fser.target_service_note = "Үнэлгээ сонгох үед утга авахгүй асуумж";
                if (fser.ShowDialog() != DialogResult.OK)
                {
                    fser.Dispose();
                    return;
                }
                else
                {
                    fser.Dispose();
                }
            }
            ShowLoading(new FLoadingForm.TheProcess(qu), new FLoadingForm.TheActionIfSucceed(re), "Заагдсан мэдээллийг бичиж байна");
            // Only under POSAPI v1 and only when the effective number differs from com_regno. The
            // user is shown the old and new numbers, and then the application exits.
            if (is_regno_changed && DefaultSettings.posapi_Version == DefaultSettings.POSAPI_VERSION.v1)
            {
                kb.PostEditor();
                SetOrShowErrMsg("Компанийн регистр солигдоход хув хэрэглээний SOFT-ууд/Татварын системд бүртгэлтэй нэхэмжлэгч компани /" + com_regno.ToString() + "/ -аас " + logged_err + " болохыг системийн түвшинд баталгаажуулж өгнө.");
                System.Windows.Forms.Application.Exit();
            }

        }
    }
}
