/*
 * Fills in a cash voucher report when printing starts and lays it out in its report header. The
 * BeforePrint handler reads configuration rows and document lines through FormPlugin.DBRes into
 * one shared DataSet. It then writes the account numbers, document number, date, the wrapped note
 * and the amount in digits and in words into fixed controls. The word-wrap helper is called once
 * per printed row, and each call works on the text left over from the rows above it. The public
 * fields are read only inside that handler, so callers must set them before the report is printed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraReports.UI;
using System.Drawing.Printing;
using System.Data;
using PluginInterface;

namespace PluginForms{
	public partial class repCashZarlaga76 : DevExpress.XtraReports.UI.XtraReport{
		/// <summary>
		/// Amount shown in digits and in words; its ToString output is split at the "." to get the
		/// whole and fractional parts.
		/// </summary>
		public decimal PrintAmount;
		/// <summary>
		/// Id matched against document_lines.d_general_id. It is concatenated into the query text,
		/// so the default -1 simply selects whatever lines carry that id.
		/// </summary>
		public int line_id = -1;
		/// <summary>
		/// Id of the s_config2 row that supplies the account number and the value that picks the
		/// two unit strings. That row must exist, because the handler reads Rows[0] without
		/// checking.
		/// </summary>
		public int account_id_cash = -1;
		/// <summary>
		/// Document number printed in xrLabel31. When it is empty, the number is taken from the
		/// fetched document lines instead.
		/// </summary>
		public string Dugaar = string.Empty;
		public DateTime date;
		public string Note = string.Empty;
		/// <summary>
		/// Shared by all three queries in the handler, each of which loads into the same "cfg"
		/// table before Rows[0] or the rows are read.
		/// </summary>
		private DataSet ds = new DataSet();
		/// <summary>
		/// Holds the raw configuration value until the switch replaces it with the display string.
		/// That string is then printed in xrLabel37 and placed between the whole-part and
		/// fractional-part words.
		/// </summary>
		private string BankNumber = string.Empty;
		private string BankName = string.Empty;
		/// <summary>
		/// True selects lines with credit_c &gt; 0, false selects lines with debet_c &gt; 0.
		/// </summary>
		public bool IsDotood = true;
		/// <summary>
		/// Grouped thousands with two decimals, so 1234567 formats as 1,234,567.00 under a culture
		/// that groups with commas.
		/// </summary>
		public static string amount = "{0:#,#0.00}";

		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraReports.UI.DetailBand Detail;
		private DevExpress.XtraReports.UI.TopMarginBand TopMargin;
		private DevExpress.XtraReports.UI.BottomMarginBand BottomMargin;
		private DevExpress.XtraReports.UI.ReportHeaderBand ReportHeader;
		private DevExpress.XtraReports.UI.XRTable xrTable1;
		private DevExpress.XtraReports.UI.XRTableRow xrTableRow1;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell1;
		private DevExpress.XtraReports.UI.XRTableCell xrLabel31;
		private DevExpress.XtraReports.UI.XRLabel xrLabel1;
		private DevExpress.XtraReports.UI.XRLabel xrLabel2;
		private DevExpress.XtraReports.UI.XRTable xrTable2;
		private DevExpress.XtraReports.UI.XRTableRow xrTableRow2;
		private DevExpress.XtraReports.UI.XRTableCell xrLabel20;
		private DevExpress.XtraReports.UI.XRTable xrTable3;
		private DevExpress.XtraReports.UI.XRTableRow xrTableRow3;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell2;
		private DevExpress.XtraReports.UI.XRTableCell xrLabel25;
		private DevExpress.XtraReports.UI.XRLabel xrLabel27;
		private DevExpress.XtraReports.UI.XRLabel xrLabel3;
		private DevExpress.XtraReports.UI.XRLabel xrLabel4;
		private DevExpress.XtraReports.UI.XRLabel xrLabel5;
		private DevExpress.XtraReports.UI.XRLabel xrLabel39;
		private DevExpress.XtraReports.UI.XRLabel xrLabel45;
		private DevExpress.XtraReports.UI.XRLabel xrLabel6;
		private DevExpress.XtraReports.UI.XRLabel xrLabel52;
		private DevExpress.XtraReports.UI.XRLabel xrLabel7;
		private DevExpress.XtraReports.UI.XRLabel xrLabel8;
		private DevExpress.XtraReports.UI.XRLabel xrLabel51;
		private DevExpress.XtraReports.UI.XRLabel xrLabel50;
		private DevExpress.XtraReports.UI.XRLabel xrLabel35;
		private DevExpress.XtraReports.UI.XRLabel xrLabel37;
		private DevExpress.XtraReports.UI.XRLabel xrLabel9;
		private DevExpress.XtraReports.UI.XRLabel xrLabel67;
		private DevExpress.XtraReports.UI.XRLabel xrLabel10;
		private DevExpress.XtraReports.UI.XRLabel xrLabel11;
		private DevExpress.XtraReports.UI.XRTable xrTable4;
		private DevExpress.XtraReports.UI.XRTableRow xrTableRow4;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell7;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell8;
		private DevExpress.XtraReports.UI.XRTable xrTable5;
		private DevExpress.XtraReports.UI.XRTableRow xrTableRow5;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell10;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell12;
		private DevExpress.XtraReports.UI.XRTable xrTable6;
		private DevExpress.XtraReports.UI.XRTableRow xrTableRow6;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell13;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell14;
		private DevExpress.XtraReports.UI.XRTable xrTable7;
		private DevExpress.XtraReports.UI.XRTableRow xrTableRow7;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell15;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell16;
		private DevExpress.XtraReports.UI.XRTable xrTable8;
		private DevExpress.XtraReports.UI.XRTableRow xrTableRow8;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell20;
		private DevExpress.XtraReports.UI.XRTable xrTable9;
		private DevExpress.XtraReports.UI.XRTableRow xrTableRow9;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell9;
		private DevExpress.XtraReports.UI.XRTable xrTable10;
		private DevExpress.XtraReports.UI.XRTableRow xrTableRow10;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell5;
		private DevExpress.XtraReports.UI.XRTable xrTable11;
		private DevExpress.XtraReports.UI.XRTableRow xrTableRow11;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell3;
		private DevExpress.XtraReports.UI.XRLabel xrLabel12;
		private DevExpress.XtraReports.UI.XRLabel xrLabel13;
		private DevExpress.XtraReports.UI.XRTable xrTable12;
		private DevExpress.XtraReports.UI.XRTableRow xrTableRow12;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell11;
		private DevExpress.XtraReports.UI.XRTable xrTable13;
		private DevExpress.XtraReports.UI.XRTableRow xrTableRow13;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell6;
		private DevExpress.XtraReports.UI.XRTable xrTable14;
		private DevExpress.XtraReports.UI.XRTableRow xrTableRow14;
		private DevExpress.XtraReports.UI.XRTableCell xrTableCell4;

		/// <summary>
		/// The three preview handlers are shared by all five labels, so any change to them affects
		/// every one of those fields.
		/// </summary>
		public repCashZarlaga76() {
			InitializeComponent();
			xrLabel27.PreviewClick += new DevExpress.XtraReports.UI.PreviewMouseEventHandler(repCash2_PreviewClick);
			xrLabel27.PreviewMouseMove += new DevExpress.XtraReports.UI.PreviewMouseEventHandler(repCash2_PreviewMouseMove);
			xrLabel27.PreviewMouseUp += new DevExpress.XtraReports.UI.PreviewMouseEventHandler(repCash2_PreviewMouseUp);
			xrLabel27.Tag = 1;
			xrLabel39.PreviewClick += new DevExpress.XtraReports.UI.PreviewMouseEventHandler(repCash2_PreviewClick);
			xrLabel39.PreviewMouseMove += new DevExpress.XtraReports.UI.PreviewMouseEventHandler(repCash2_PreviewMouseMove);
			xrLabel39.PreviewMouseUp += new DevExpress.XtraReports.UI.PreviewMouseEventHandler(repCash2_PreviewMouseUp);
			xrLabel39.Tag = 2;
			xrLabel52.PreviewClick += new DevExpress.XtraReports.UI.PreviewMouseEventHandler(repCash2_PreviewClick);
			xrLabel52.PreviewMouseMove += new DevExpress.XtraReports.UI.PreviewMouseEventHandler(repCash2_PreviewMouseMove);
			xrLabel52.PreviewMouseUp += new DevExpress.XtraReports.UI.PreviewMouseEventHandler(repCash2_PreviewMouseUp);
			xrLabel52.Tag = 3;
			xrLabel45.PreviewClick += new DevExpress.XtraReports.UI.PreviewMouseEventHandler(repCash2_PreviewClick);
			xrLabel45.PreviewMouseMove += new DevExpress.XtraReports.UI.PreviewMouseEventHandler(repCash2_PreviewMouseMove);
			xrLabel45.PreviewMouseUp += new DevExpress.XtraReports.UI.PreviewMouseEventHandler(repCash2_PreviewMouseUp);
			xrLabel45.Tag = 4;
			xrLabel67.PreviewClick += new DevExpress.XtraReports.UI.PreviewMouseEventHandler(repCash2_PreviewClick);
			xrLabel67.PreviewMouseMove += new DevExpress.XtraReports.UI.PreviewMouseEventHandler(repCash2_PreviewMouseMove);
			xrLabel67.PreviewMouseUp += new DevExpress.XtraReports.UI.PreviewMouseEventHandler(repCash2_PreviewMouseUp);
			xrLabel67.Tag = 5;
		}

		/// <summary>
		/// Returns the longest run of leading words that fits the cell, leaving a margin of 20. For
		/// example, with WidthF 120, if "aa bb" measures 90 and "aa bb cc" measures 130, the result
		/// is "aa bb " with a trailing space. Callers rely on that space so that cutting
		/// Text.Length characters from their text starts the remainder at the next word. If the
		/// first word alone is too wide, the result is empty.
		/// </summary>
		private string repCashPayment_BeforePrint(DevExpress.XtraReports.UI.XRTableCell xrcell, string str) {
			DevExpress.XtraPrinting.BrickGraphics graph = this.PrintingSystem.Graph;
			char[] delimeters = new char[]{' ', '\n'};
			string[] words = str.Split(delimeters);
			string s = string.Empty;
			foreach (string word in words){				
				if (s != string.Empty) {
					s = s + " " + word.Trim();
				}
				else {
					s = word.Trim();
				}
				if (graph.MeasureString(s).Width > xrcell.WidthF - 20) {
					// Cuts the last word but keeps the space before it, which is why the result
					// can end in a space.
					s = s.Substring(0, s.Length - word.Trim().Length);
					break;
				}
			}
			return s;
		}

		/// <summary>
		/// A click on one of the five fields (the accounts, the contra accounts and the names) copies
		/// its text, an account number for instance, to the clipboard.
		/// </summary>
		private void repCash2_PreviewClick(object sender, DevExpress.XtraReports.UI.PreviewMouseEventArgs e) {
			string text = ((DevExpress.XtraReports.UI.XRLabel)sender).Text;
			if (text.Trim() != string.Empty) {
				Clipboard.SetText(text.Trim());
			}
		}

		/// <summary>
		/// Shows a hand cursor while the pointer moves over a clickable label; the mouse-up handler
		/// below restores the default cursor.
		/// </summary>
		private void repCash2_PreviewMouseMove(object sender, DevExpress.XtraReports.UI.PreviewMouseEventArgs e) {
			Cursor.Current = Cursors.Hand;
		}

		private void repCash2_PreviewMouseUp(object sender, DevExpress.XtraReports.UI.PreviewMouseEventArgs e) {
			Cursor.Current = Cursors.Default;
		}

		private void repCashPayment_BeforePrint(object sender, System.Drawing.Printing.PrintEventArgs e) {
			// Both this query and the line query below build their SQL by concatenating the
			// integer ids.
			FormPlugin.DBRes.Fill(ds,"SELECT * FROM s_config2 WHERE id = " + account_id_cash.ToString(),  "cfg");
			// Only a non-empty value replaces BankNumber; otherwise the switch sees the earlier
			// content of the field.
			if (ds.Tables["cfg"].Rows[0]["value"].ToString().Trim() != string.Empty) {
				BankNumber = ds.Tables["cfg"].Rows[0]["value"].ToString();
			}
			// Each known value sets the pair of strings printed in xrLabel37 and xrLabel35. Any
			// other value, including an empty one, falls to the default pair.
			switch (BankNumber) {
			case "020002548": {
					BankNumber = "XXX";
					BankName = "mob";
					break;
				}
			case "020320307": {
					BankNumber = "XXX";
					BankName = "iBank";
					break;
				}
			case "020000278": {
					BankNumber = "XXX";
					BankName = string.Empty;
					break;
				}
			case "030002187": {
					BankNumber = "XXX";
					BankName = "Хаан";
					break;
				}
			case "040000118": {
					BankNumber = "XXX";
					BankName = "Капитрон";
					break;
				}
			case "690350552": {
					BankNumber = "АДБанк";
					BankName = string.Empty;
					break;
				}
			case "690002261": {
					BankNumber = "Төрийн Банк";
					BankName = string.Empty;
					break;
				}
			case "720350574": {
					BankNumber = "Богд Банк";
					BankName = string.Empty;
					break;
				}
			case "750000015": {
					BankNumber = "ХХБанк";
					BankName = string.Empty;
					break;
				}
			default: {
					BankNumber = "XXX";
					BankName = string.Empty;
					break;
				}
			}
			xrLabel37.Text = BankNumber;
			xrLabel35.Text = BankName;
			xrLabel25.Text = ds.Tables["cfg"].Rows[0]["account_number"].ToString();
			xrLabel31.Text = Dugaar;
			// The date is formatted with DateTime's default ToString pattern, time included.
			xrLabel20.Text = string.Format("Огноо: {0}", date);
			// Fixed configuration row whose value goes to the clickable label xrLabel27.
			FormPlugin.DBRes.Fill(ds,"SELECT [value] FROM s_config2 WHERE id = 205",  "cfg");
			xrLabel27.Text = ds.Tables["cfg"].Rows[0]["value"].ToString();
			if (IsDotood) {
				FormPlugin.DBRes.Fill(ds,"SELECT * FROM document_general INNER JOIN document_lines ON document_general.line_id = document_lines.line_id WHERE (document_lines.credit_c > 0) AND (document_lines.d_general_id = " + line_id.ToString() + ")",  "cfg");
			} else {
				FormPlugin.DBRes.Fill(ds,"SELECT * FROM document_general INNER JOIN document_lines ON document_general.line_id = document_lines.line_id WHERE (document_lines.debet_c > 0) AND (document_lines.d_general_id = " + line_id.ToString() + ")",  "cfg");
			}
			string code_note = string.Empty;
			string code_notee = string.Empty;
			// Each line adds ", " plus its number. Two lines with accounts 100 and 200 give ",
			// 100, 200", and Substring(2) below turns that into "100, 200". Duplicate accounts are
			// kept.
			foreach (DataRow dr in ds.Tables["cfg"].Rows) {
				code_note = code_note +", "+ dr["account_number"].ToString();
				code_notee = code_notee +", "+ dr["account_number_contra"].ToString();
				// When Dugaar is empty, every line with a non-empty document_number overwrites the
				// field, so the last such line wins.
				if (Dugaar == string.Empty) {
					if (dr["document_number"] != null && dr["document_number"] != DBNull.Value && dr["document_number"].ToString().Length > 0) {
						xrLabel31.Text = dr["document_number"].ToString().Trim();
					}
				}
			}
			if (code_note != string.Empty) {
				xrLabel52.Text = code_note.Substring(2);
			}
			if (code_notee != string.Empty) {
				xrLabel39.Text = code_notee.Substring(2);
			}
			// The note flows over four rows: xrTableCell20, then 11, 6 and 4. Each row takes what
			// fits, and that text is removed from the start of Note before the next row is
			// measured; Note is first rejoined with single spaces, as the rows print it. Text left
			// after the fourth row is not printed. The order of these blocks sets the
			// top-to-bottom order on the page.
			Note = string.Join(" ", Note.Split(new char[]{' ', '\r', '\n'}, StringSplitOptions.RemoveEmptyEntries));
			if (Note.Trim() != string.Empty) {
				xrTableCell20.Text = repCashPayment_BeforePrint(xrTableCell20, Note);
				if (xrTableCell20.Text.Trim() != string.Empty) {
					// The trailing space left by the helper is cut here as well, so the next row
					// starts at a word.
					Note = Note.Substring(xrTableCell20.Text.Length);
				}
			}
			if (Note.Trim() != string.Empty) {
				xrTableCell11.Text = repCashPayment_BeforePrint(xrTableCell11, Note);
				if (xrTableCell11.Text.Trim() != string.Empty) {
					Note = Note.Substring(xrTableCell11.Text.Length);
				}
			}
			if (Note.Trim() != string.Empty) {
				xrTableCell6.Text = repCashPayment_BeforePrint(xrTableCell6, Note);
				if (xrTableCell6.Text.Trim() != string.Empty) {
					Note = Note.Substring(xrTableCell6.Text.Length);
				}
			}
			if (Note.Trim() != string.Empty) {
				xrTableCell4.Text = repCashPayment_BeforePrint(xrTableCell4, Note);
				if (xrTableCell4.Text.Trim() != string.Empty) {
					Note = Note.Substring(xrTableCell4.Text.Length);
				}
			}
			{
				// Splits PrintAmount at the "." in its ToString output into whole and fractional
				// parts. For example, 1234.56 gives the digit field the whole part 1234 formatted
				// with the amount pattern, "56" in xrLabel50, and the words for 1234 and 56 with
				// the unit strings between them. The fractional field takes the first two
				// characters after the point, padded with a zero, so 12.5 gives "50".
				long num = 0;
				long num2 = 0;
				string text = PrintAmount.ToString();
				int num3 = text.IndexOf(".");
				if (num3 != -1) {
					xrLabel51.Text = string.Format(amount, Convert.ToDecimal(text.Substring(0, num3)));
					// Truncates rather than rounds: 1.999 gives "99", and 12.5 pads to "50".
					xrLabel50.Text = text.Substring(num3 + 1).PadRight(2, '0').Substring(0, 2);
					num = Convert.ToInt64(text.Substring(0, num3));
					// Parsed back from the two-character field, so "05" becomes 5.
					num2 = Convert.ToInt64(xrLabel50.Text);
					text = PluginInterface._static.num2text(num) + " " + BankNumber + " " + PluginInterface._static.num2text(num2) + " " + BankName;
				} else {
					xrLabel51.Text = string.Format(amount, Convert.ToDecimal(text));
					xrLabel50.Text = "00";
					// With no "." present, for example 1234, the digit field shows 1,234.00, the
					// fractional field shows "00" and the fractional words come from 0.
					num = Convert.ToInt64(Convert.ToDecimal(text));
					num2 = 0L;
					text = PluginInterface._static.num2text(num) + " " + BankNumber + " " + PluginInterface._static.num2text(num2) + " " + BankName;
				}
				// The words flow over three rows, xrTableCell9, then 5, then 3. Any text left
				// after the third row is not printed.
				if (text.Trim() != string.Empty) {
					xrTableCell9.Text = repCashPayment_BeforePrint(xrTableCell9,text);
					if (xrTableCell9.Text.Trim() != string.Empty) {
						// Removes the printed text with Replace, so every occurrence of that exact
						// text is dropped from what remains for the next row.
						text = text.Replace(xrTableCell9.Text, string.Empty);
					}
				}
				if (text.Trim() != string.Empty) {
					xrTableCell5.Text = repCashPayment_BeforePrint(xrTableCell5,text);
					if (xrTableCell5.Text.Trim() != string.Empty) {
						text = text.Replace(xrTableCell5.Text, string.Empty);
					}
				}
				if (text.Trim() != string.Empty) {
					xrTableCell3.Text = repCashPayment_BeforePrint(xrTableCell3,text);
					if (xrTableCell3.Text.Trim() != string.Empty) {
						text = text.Replace(xrTableCell3.Text, string.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Releases the designer container, when one exists, before the report's own resources.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout in tenths of a millimetre at 254 dpi on a custom page 759 wide and
		/// 3262 high, with every control in the report header and a Detail band of height 0. The
		/// note's first row is 447 wide and the next three are 685 wide, so the wrap helper fits
		/// fewer words into the first row. BeforePrint is attached at the end of this method.
		/// </summary>
		private void InitializeComponent() {
			Detail = new DevExpress.XtraReports.UI.DetailBand();
			TopMargin = new DevExpress.XtraReports.UI.TopMarginBand();
			BottomMargin = new DevExpress.XtraReports.UI.BottomMarginBand();
			ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
			xrTable14 = new DevExpress.XtraReports.UI.XRTable();
			xrTableRow14 = new DevExpress.XtraReports.UI.XRTableRow();
			xrTableCell4 = new DevExpress.XtraReports.UI.XRTableCell();
			xrTable13 = new DevExpress.XtraReports.UI.XRTable();
			xrTableRow13 = new DevExpress.XtraReports.UI.XRTableRow();
			xrTableCell6 = new DevExpress.XtraReports.UI.XRTableCell();
			xrTable12 = new DevExpress.XtraReports.UI.XRTable();
			xrTableRow12 = new DevExpress.XtraReports.UI.XRTableRow();
			xrTableCell11 = new DevExpress.XtraReports.UI.XRTableCell();
			xrLabel13 = new DevExpress.XtraReports.UI.XRLabel();
			xrLabel12 = new DevExpress.XtraReports.UI.XRLabel();
			xrTable9 = new DevExpress.XtraReports.UI.XRTable();
			xrTableRow9 = new DevExpress.XtraReports.UI.XRTableRow();
			xrTableCell9 = new DevExpress.XtraReports.UI.XRTableCell();
			xrTable10 = new DevExpress.XtraReports.UI.XRTable();
			xrTableRow10 = new DevExpress.XtraReports.UI.XRTableRow();
			xrTableCell5 = new DevExpress.XtraReports.UI.XRTableCell();
			xrTable11 = new DevExpress.XtraReports.UI.XRTable();
			xrTableRow11 = new DevExpress.XtraReports.UI.XRTableRow();
			xrTableCell3 = new DevExpress.XtraReports.UI.XRTableCell();
			xrTable8 = new DevExpress.XtraReports.UI.XRTable();
			xrTableRow8 = new DevExpress.XtraReports.UI.XRTableRow();
			xrTableCell20 = new DevExpress.XtraReports.UI.XRTableCell();
			xrTable7 = new DevExpress.XtraReports.UI.XRTable();
			xrTableRow7 = new DevExpress.XtraReports.UI.XRTableRow();
			xrTableCell15 = new DevExpress.XtraReports.UI.XRTableCell();
			xrTableCell16 = new DevExpress.XtraReports.UI.XRTableCell();
			xrTable4 = new DevExpress.XtraReports.UI.XRTable();
			xrTableRow4 = new DevExpress.XtraReports.UI.XRTableRow();
			xrTableCell7 = new DevExpress.XtraReports.UI.XRTableCell();
			xrTableCell8 = new DevExpress.XtraReports.UI.XRTableCell();
			xrTable5 = new DevExpress.XtraReports.UI.XRTable();
			xrTableRow5 = new DevExpress.XtraReports.UI.XRTableRow();
			xrTableCell10 = new DevExpress.XtraReports.UI.XRTableCell();
			xrTableCell12 = new DevExpress.XtraReports.UI.XRTableCell();
			xrTable6 = new DevExpress.XtraReports.UI.XRTable();
			xrTableRow6 = new DevExpress.XtraReports.UI.XRTableRow();
			xrTableCell13 = new DevExpress.XtraReports.UI.XRTableCell();
			xrTableCell14 = new DevExpress.XtraReports.UI.XRTableCell();
			xrLabel11 = new DevExpress.XtraReports.UI.XRLabel();
			xrLabel10 = new DevExpress.XtraReports.UI.XRLabel();
			xrLabel67 = new DevExpress.XtraReports.UI.XRLabel();
			xrLabel9 = new DevExpress.XtraReports.UI.XRLabel();
			xrLabel50 = new DevExpress.XtraReports.UI.XRLabel();
			xrLabel35 = new DevExpress.XtraReports.UI.XRLabel();
			xrLabel37 = new DevExpress.XtraReports.UI.XRLabel();
			xrLabel51 = new DevExpress.XtraReports.UI.XRLabel();
			xrLabel8 = new DevExpress.XtraReports.UI.XRLabel();
			xrLabel7 = new DevExpress.XtraReports.UI.XRLabel();
			xrLabel6 = new DevExpress.XtraReports.UI.XRLabel();
			xrLabel52 = new DevExpress.XtraReports.UI.XRLabel();
			xrLabel45 = new DevExpress.XtraReports.UI.XRLabel();
			xrLabel5 = new DevExpress.XtraReports.UI.XRLabel();
			xrLabel39 = new DevExpress.XtraReports.UI.XRLabel();
			xrLabel4 = new DevExpress.XtraReports.UI.XRLabel();
			xrLabel27 = new DevExpress.XtraReports.UI.XRLabel();
			xrLabel3 = new DevExpress.XtraReports.UI.XRLabel();
			xrTable3 = new DevExpress.XtraReports.UI.XRTable();
			xrTableRow3 = new DevExpress.XtraReports.UI.XRTableRow();
			xrTableCell2 = new DevExpress.XtraReports.UI.XRTableCell();
			xrLabel25 = new DevExpress.XtraReports.UI.XRTableCell();
			xrTable2 = new DevExpress.XtraReports.UI.XRTable();
			xrTableRow2 = new DevExpress.XtraReports.UI.XRTableRow();
			xrLabel20 = new DevExpress.XtraReports.UI.XRTableCell();
			xrTable1 = new DevExpress.XtraReports.UI.XRTable();
			xrTableRow1 = new DevExpress.XtraReports.UI.XRTableRow();
			xrTableCell1 = new DevExpress.XtraReports.UI.XRTableCell();
			xrLabel31 = new DevExpress.XtraReports.UI.XRTableCell();
			xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
			xrLabel2 = new DevExpress.XtraReports.UI.XRLabel();
			((System.ComponentModel.ISupportInitialize)(xrTable14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xrTable13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xrTable12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xrTable9)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xrTable10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xrTable11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xrTable8)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xrTable7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xrTable4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xrTable5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xrTable6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xrTable3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xrTable2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(xrTable1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// Detail
			// 
			Detail.Dpi = 254F;
			Detail.HeightF = 0F;
			Detail.Name = "Detail";
			Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
			Detail.StylePriority.UsePadding = false;
			Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// TopMargin
			// 
			TopMargin.Dpi = 254F;
			TopMargin.HeightF = 20F;
			TopMargin.Name = "TopMargin";
			TopMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
			TopMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// BottomMargin
			// 
			BottomMargin.Dpi = 254F;
			BottomMargin.HeightF = 78F;
			BottomMargin.Name = "BottomMargin";
			BottomMargin.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 254F);
			BottomMargin.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
			// 
			// ReportHeader
			// 
			ReportHeader.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
				xrTable14, xrTable13, xrTable12, xrLabel13, xrLabel12, xrTable9, xrTable10, xrTable11, xrTable8,
				xrTable7, xrTable4, xrTable5, xrTable6, xrLabel11, xrLabel10, xrLabel67, xrLabel9, xrLabel50,
				xrLabel35, xrLabel37, xrLabel51, xrLabel8, xrLabel7, xrLabel6, xrLabel52, xrLabel45, xrLabel5,
				xrLabel39, xrLabel4, xrLabel27, xrLabel3, xrTable3, xrTable2, xrTable1, xrLabel1, xrLabel2});
			ReportHeader.Dpi = 254F;
			ReportHeader.HeightF = 834.1126F;
			ReportHeader.Name = "ReportHeader";
			// 
			// xrTable14
			// 
			xrTable14.Dpi = 254F;
			xrTable14.LocationFloat = new DevExpress.Utils.PointFloat(0.0002624194F, 418.7045F);
			xrTable14.Name = "xrTable14";
			xrTable14.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow14 });
			xrTable14.SizeF = new System.Drawing.SizeF(684.9998F, 35F);
			// 
			// xrTableRow14
			// 
			xrTableRow14.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell4 });
			xrTableRow14.Dpi = 254F;
			xrTableRow14.Name = "xrTableRow14";
			xrTableRow14.Weight = 0.5511810876459213D;
			// 
			// xrTableCell4
			// 
			xrTableCell4.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
			xrTableCell4.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			xrTableCell4.Dpi = 254F;
			xrTableCell4.Font = new System.Drawing.Font("", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			xrTableCell4.Name = "xrTableCell4";
			xrTableCell4.StylePriority.UseBorderDashStyle = false;
			xrTableCell4.StylePriority.UseBorders = false;
			xrTableCell4.StylePriority.UseFont = false;
			xrTableCell4.StylePriority.UseTextAlignment = false;
			xrTableCell4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			xrTableCell4.Weight = 1.5164293829744524D;
			// 
			// xrTable13
			// 
			xrTable13.Dpi = 254F;
			xrTable13.LocationFloat = new DevExpress.Utils.PointFloat(0.0002624194F, 382.7045F);
			xrTable13.Name = "xrTable13";
			xrTable13.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow13 });
			xrTable13.SizeF = new System.Drawing.SizeF(684.9998F, 35.00003F);
			// 
			// xrTableRow13
			// 
			xrTableRow13.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell6 });
			xrTableRow13.Dpi = 254F;
			xrTableRow13.Name = "xrTableRow13";
			xrTableRow13.Weight = 0.5511810876459213D;
			// 
			// xrTableCell6
			// 
			xrTableCell6.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
			xrTableCell6.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			xrTableCell6.Dpi = 254F;
			xrTableCell6.Font = new System.Drawing.Font("", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			xrTableCell6.Name = "xrTableCell6";
			xrTableCell6.StylePriority.UseBorderDashStyle = false;
			xrTableCell6.StylePriority.UseBorders = false;
			xrTableCell6.StylePriority.UseFont = false;
			xrTableCell6.StylePriority.UseTextAlignment = false;
			xrTableCell6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			xrTableCell6.Weight = 1.5164293829744524D;
			// 
			// xrTable12
			// 
			xrTable12.Dpi = 254F;
			xrTable12.LocationFloat = new DevExpress.Utils.PointFloat(0.0002624194F, 347.7044F);
			xrTable12.Name = "xrTable12";
			xrTable12.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow12 });
			xrTable12.SizeF = new System.Drawing.SizeF(684.9998F, 35.00003F);
			// 
			// xrTableRow12
			// 
			xrTableRow12.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell11 });
			xrTableRow12.Dpi = 254F;
			xrTableRow12.Name = "xrTableRow12";
			xrTableRow12.Weight = 0.5511810876459213D;
			// 
			// xrTableCell11
			// 
			xrTableCell11.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
			xrTableCell11.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			xrTableCell11.Dpi = 254F;
			xrTableCell11.Font = new System.Drawing.Font("", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			xrTableCell11.Name = "xrTableCell11";
			xrTableCell11.StylePriority.UseBorderDashStyle = false;
			xrTableCell11.StylePriority.UseBorders = false;
			xrTableCell11.StylePriority.UseFont = false;
			xrTableCell11.StylePriority.UseTextAlignment = false;
			xrTableCell11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			xrTableCell11.Weight = 1.5164293829744524D;
			// 
			// xrLabel13
			// 
			xrLabel13.Dpi = 254F;
			xrLabel13.Font = new System.Drawing.Font("", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			xrLabel13.LocationFloat = new DevExpress.Utils.PointFloat(0.0001413027F, 277.7043F);
			xrLabel13.Name = "xrLabel13";
			xrLabel13.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			xrLabel13.SizeF = new System.Drawing.SizeF(211.2501F, 35.00003F);
			xrLabel13.StylePriority.UseFont = false;
			xrLabel13.StylePriority.UseTextAlignment = false;
			xrLabel13.Text = "";
			xrLabel13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrLabel12
			// 
			xrLabel12.Dpi = 254F;
			xrLabel12.Font = new System.Drawing.Font("", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			xrLabel12.LocationFloat = new DevExpress.Utils.PointFloat(600.3334F, 207.7043F);
			xrLabel12.Name = "xrLabel12";
			xrLabel12.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			xrLabel12.SizeF = new System.Drawing.SizeF(84.66663F, 35.00003F);
			xrLabel12.StylePriority.UseFont = false;
			xrLabel12.StylePriority.UseTextAlignment = false;
			xrLabel12.Text = "";
			xrLabel12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrTable9
			// 
			xrTable9.Dpi = 254F;
			xrTable9.LocationFloat = new DevExpress.Utils.PointFloat(0.0003027916F, 488.7045F);
			xrTable9.Name = "xrTable9";
			xrTable9.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow9 });
			xrTable9.SizeF = new System.Drawing.SizeF(684.9997F, 35F);
			// 
			// xrTableRow9
			// 
			xrTableRow9.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell9 });
			xrTableRow9.Dpi = 254F;
			xrTableRow9.Name = "xrTableRow9";
			xrTableRow9.Weight = 0.5511810876459213D;
			// 
			// xrTableCell9
			// 
			xrTableCell9.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
			xrTableCell9.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			xrTableCell9.Dpi = 254F;
			xrTableCell9.Font = new System.Drawing.Font("", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			xrTableCell9.Name = "xrTableCell9";
			xrTableCell9.StylePriority.UseBorderDashStyle = false;
			xrTableCell9.StylePriority.UseBorders = false;
			xrTableCell9.StylePriority.UseFont = false;
			xrTableCell9.StylePriority.UseTextAlignment = false;
			xrTableCell9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			xrTableCell9.Weight = 1.5164293829744524D;
			// 
			// xrTable10
			// 
			xrTable10.Dpi = 254F;
			xrTable10.LocationFloat = new DevExpress.Utils.PointFloat(0.0003027916F, 523.7046F);
			xrTable10.Name = "xrTable10";
			xrTable10.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow10 });
			xrTable10.SizeF = new System.Drawing.SizeF(684.9997F, 35.00012F);
			// 
			// xrTableRow10
			// 
			xrTableRow10.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell5 });
			xrTableRow10.Dpi = 254F;
			xrTableRow10.Name = "xrTableRow10";
			xrTableRow10.Weight = 0.5511810876459213D;
			// 
			// xrTableCell5
			// 
			xrTableCell5.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
			xrTableCell5.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			xrTableCell5.Dpi = 254F;
			xrTableCell5.Font = new System.Drawing.Font("", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			xrTableCell5.Name = "xrTableCell5";
			xrTableCell5.StylePriority.UseBorderDashStyle = false;
			xrTableCell5.StylePriority.UseBorders = false;
			xrTableCell5.StylePriority.UseFont = false;
			xrTableCell5.StylePriority.UseTextAlignment = false;
			xrTableCell5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			xrTableCell5.Weight = 1.5164293829744524D;
			// 
			// xrTable11
			// 
			xrTable11.Dpi = 254F;
			xrTable11.LocationFloat = new DevExpress.Utils.PointFloat(0.0003027916F, 558.7046F);
			xrTable11.Name = "xrTable11";
			xrTable11.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow11 });
			xrTable11.SizeF = new System.Drawing.SizeF(684.9997F, 35.00006F);
			// 
			// xrTableRow11
			// 
			xrTableRow11.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell3 });
			xrTableRow11.Dpi = 254F;
			xrTableRow11.Name = "xrTableRow11";
			xrTableRow11.Weight = 0.5511810876459213D;
			// 
			// xrTableCell3
			// 
			xrTableCell3.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
			xrTableCell3.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			xrTableCell3.Dpi = 254F;
			xrTableCell3.Font = new System.Drawing.Font("", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			xrTableCell3.Name = "xrTableCell3";
			xrTableCell3.StylePriority.UseBorderDashStyle = false;
			xrTableCell3.StylePriority.UseBorders = false;
			xrTableCell3.StylePriority.UseFont = false;
			xrTableCell3.StylePriority.UseTextAlignment = false;
			xrTableCell3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			xrTableCell3.Weight = 1.5164293829744524D;
			// 
			// xrTable8
			// 
			xrTable8.Dpi = 254F;
			xrTable8.LocationFloat = new DevExpress.Utils.PointFloat(238.1251F, 312.7043F);
			xrTable8.Name = "xrTable8";
			xrTable8.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow8 });
			xrTable8.SizeF = new System.Drawing.SizeF(446.8749F, 35.00003F);
			// 
			// xrTableRow8
			// 
			xrTableRow8.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell20 });
			xrTableRow8.Dpi = 254F;
			xrTableRow8.Name = "xrTableRow8";
			xrTableRow8.Weight = 0.5511810876459213D;
			// 
			// xrTableCell20
			// 
			xrTableCell20.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
			xrTableCell20.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			xrTableCell20.Dpi = 254F;
			xrTableCell20.Font = new System.Drawing.Font("", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			xrTableCell20.Name = "xrTableCell20";
			xrTableCell20.StylePriority.UseBorderDashStyle = false;
			xrTableCell20.StylePriority.UseBorders = false;
			xrTableCell20.StylePriority.UseFont = false;
			xrTableCell20.StylePriority.UseTextAlignment = false;
			xrTableCell20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			xrTableCell20.Weight = 1.5164293829744524D;
			// 
			// xrTable7
			// 
			xrTable7.Dpi = 254F;
			xrTable7.LocationFloat = new DevExpress.Utils.PointFloat(253.941F, 799.1126F);
			xrTable7.Name = "xrTable7";
			xrTable7.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow7 });
			xrTable7.SizeF = new System.Drawing.SizeF(431.059F, 35F);
			// 
			// xrTableRow7
			// 
			xrTableRow7.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell15, xrTableCell16 });
			xrTableRow7.Dpi = 254F;
			xrTableRow7.Name = "xrTableRow7";
			xrTableRow7.Weight = 0.5511810876459213D;
			// 
			// xrTableCell15
			// 
			xrTableCell15.Dpi = 254F;
			xrTableCell15.Font = new System.Drawing.Font("", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			xrTableCell15.Name = "xrTableCell15";
			xrTableCell15.StylePriority.UseFont = false;
			xrTableCell15.StylePriority.UseTextAlignment = false;
			xrTableCell15.Text = "";
			xrTableCell15.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			xrTableCell15.Weight = 0.88404340479289D;
			// 
			// xrTableCell16
			// 
			xrTableCell16.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
			xrTableCell16.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			xrTableCell16.Dpi = 254F;
			xrTableCell16.Font = new System.Drawing.Font("", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			xrTableCell16.Name = "xrTableCell16";
			xrTableCell16.StylePriority.UseBorderDashStyle = false;
			xrTableCell16.StylePriority.UseBorders = false;
			xrTableCell16.StylePriority.UseFont = false;
			xrTableCell16.StylePriority.UseTextAlignment = false;
			xrTableCell16.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			xrTableCell16.Weight = 1.5164293829744524D;
			// 
			// xrTable4
			// 
			xrTable4.Dpi = 254F;
			xrTable4.LocationFloat = new DevExpress.Utils.PointFloat(253.941F, 764.1125F);
			xrTable4.Name = "xrTable4";
			xrTable4.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow4 });
			xrTable4.SizeF = new System.Drawing.SizeF(431.059F, 35F);
			// 
			// xrTableRow4
			// 
			xrTableRow4.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell7, xrTableCell8 });
			xrTableRow4.Dpi = 254F;
			xrTableRow4.Name = "xrTableRow4";
			xrTableRow4.Weight = 0.5511810876459213D;
			// 
			// xrTableCell7
			// 
			xrTableCell7.Dpi = 254F;
			xrTableCell7.Font = new System.Drawing.Font("", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			xrTableCell7.Name = "xrTableCell7";
			xrTableCell7.StylePriority.UseFont = false;
			xrTableCell7.StylePriority.UseTextAlignment = false;
			xrTableCell7.Text = "";
			xrTableCell7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			xrTableCell7.Weight = 0.88404340479289D;
			// 
			// xrTableCell8
			// 
			xrTableCell8.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
			xrTableCell8.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			xrTableCell8.Dpi = 254F;
			xrTableCell8.Font = new System.Drawing.Font("", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			xrTableCell8.Name = "xrTableCell8";
			xrTableCell8.StylePriority.UseBorderDashStyle = false;
			xrTableCell8.StylePriority.UseBorders = false;
			xrTableCell8.StylePriority.UseFont = false;
			xrTableCell8.StylePriority.UseTextAlignment = false;
			xrTableCell8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			xrTableCell8.Weight = 1.5164293829744524D;
			// 
			// xrTable5
			// 
			xrTable5.Dpi = 254F;
			xrTable5.LocationFloat = new DevExpress.Utils.PointFloat(253.941F, 728.1132F);
			xrTable5.Name = "xrTable5";
			xrTable5.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow5 });
			xrTable5.SizeF = new System.Drawing.SizeF(431.059F, 35F);
			// 
			// xrTableRow5
			// 
			xrTableRow5.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell10, xrTableCell12 });
			xrTableRow5.Dpi = 254F;
			xrTableRow5.Name = "xrTableRow5";
			xrTableRow5.Weight = 0.5511810876459213D;
			// 
			// xrTableCell10
			// 
			xrTableCell10.Dpi = 254F;
			xrTableCell10.Font = new System.Drawing.Font("", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			xrTableCell10.Name = "xrTableCell10";
			xrTableCell10.StylePriority.UseFont = false;
			xrTableCell10.StylePriority.UseTextAlignment = false;
			xrTableCell10.Text = "";
			xrTableCell10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			xrTableCell10.Weight = 0.88404340479289D;
			// 
			// xrTableCell12
			// 
			xrTableCell12.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
			xrTableCell12.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			xrTableCell12.Dpi = 254F;
			xrTableCell12.Font = new System.Drawing.Font("", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			xrTableCell12.Name = "xrTableCell12";
			xrTableCell12.StylePriority.UseBorderDashStyle = false;
			xrTableCell12.StylePriority.UseBorders = false;
			xrTableCell12.StylePriority.UseFont = false;
			xrTableCell12.StylePriority.UseTextAlignment = false;
			xrTableCell12.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			xrTableCell12.Weight = 1.5164293829744524D;
			// 
			// xrTable6
			// 
			xrTable6.Dpi = 254F;
			xrTable6.LocationFloat = new DevExpress.Utils.PointFloat(253.941F, 693.1131F);
			xrTable6.Name = "xrTable6";
			xrTable6.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow6 });
			xrTable6.SizeF = new System.Drawing.SizeF(431.059F, 35F);
			// 
			// xrTableRow6
			// 
			xrTableRow6.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell13, xrTableCell14 });
			xrTableRow6.Dpi = 254F;
			xrTableRow6.Name = "xrTableRow6";
			xrTableRow6.Weight = 0.5511810876459213D;
			// 
			// xrTableCell13
			// 
			xrTableCell13.Dpi = 254F;
			xrTableCell13.Font = new System.Drawing.Font("", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			xrTableCell13.Name = "xrTableCell13";
			xrTableCell13.StylePriority.UseFont = false;
			xrTableCell13.StylePriority.UseTextAlignment = false;
			xrTableCell13.Text = "";
			xrTableCell13.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			xrTableCell13.Weight = 0.88404340479289D;
			// 
			// xrTableCell14
			// 
			xrTableCell14.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
			xrTableCell14.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			xrTableCell14.Dpi = 254F;
			xrTableCell14.Font = new System.Drawing.Font("", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			xrTableCell14.Name = "xrTableCell14";
			xrTableCell14.StylePriority.UseBorderDashStyle = false;
			xrTableCell14.StylePriority.UseBorders = false;
			xrTableCell14.StylePriority.UseFont = false;
			xrTableCell14.StylePriority.UseTextAlignment = false;
			xrTableCell14.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			xrTableCell14.Weight = 1.5164293829744524D;
			// 
			// xrLabel11
			// 
			xrLabel11.Dpi = 254F;
			xrLabel11.Font = new System.Drawing.Font("", 7F);
			xrLabel11.LocationFloat = new DevExpress.Utils.PointFloat(113.083F, 748.2069F);
			xrLabel11.Name = "xrLabel11";
			xrLabel11.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			xrLabel11.SizeF = new System.Drawing.SizeF(125.0421F, 30.00006F);
			xrLabel11.StylePriority.UseFont = false;
			xrLabel11.StylePriority.UseTextAlignment = false;
			xrLabel11.Text = "";
			xrLabel11.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// xrLabel10
			// 
			xrLabel10.Dpi = 254F;
			xrLabel10.Font = new System.Drawing.Font("", 7F);
			xrLabel10.LocationFloat = new DevExpress.Utils.PointFloat(0.0003027916F, 622.7047F);
			xrLabel10.Name = "xrLabel10";
			xrLabel10.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			xrLabel10.SizeF = new System.Drawing.SizeF(211.25F, 35.00006F);
			xrLabel10.StylePriority.UseFont = false;
			xrLabel10.StylePriority.UseTextAlignment = false;
			xrLabel10.Text = "";
			xrLabel10.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrLabel67
			// 
			xrLabel67.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
			xrLabel67.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			xrLabel67.Dpi = 254F;
			xrLabel67.Font = new System.Drawing.Font("", 6.75F);
			xrLabel67.LocationFloat = new DevExpress.Utils.PointFloat(211.6875F, 622.7047F);
			xrLabel67.Name = "xrLabel67";
			xrLabel67.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			xrLabel67.SizeF = new System.Drawing.SizeF(473.3125F, 35.00006F);
			xrLabel67.StylePriority.UseBorderDashStyle = false;
			xrLabel67.StylePriority.UseBorders = false;
			xrLabel67.StylePriority.UseFont = false;
			xrLabel67.StylePriority.UseTextAlignment = false;
			xrLabel67.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrLabel9
			// 
			xrLabel9.Dpi = 254F;
			xrLabel9.Font = new System.Drawing.Font("", 7F);
			xrLabel9.LocationFloat = new DevExpress.Utils.PointFloat(125.0421F, 593.7047F);
			xrLabel9.Name = "xrLabel9";
			xrLabel9.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			xrLabel9.SizeF = new System.Drawing.SizeF(431.059F, 29F);
			xrLabel9.StylePriority.UseFont = false;
			xrLabel9.StylePriority.UseTextAlignment = false;
			xrLabel9.Text = "";
			xrLabel9.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// xrLabel50
			// 
			xrLabel50.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
			xrLabel50.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			xrLabel50.Dpi = 254F;
			xrLabel50.Font = new System.Drawing.Font("", 8F);
			xrLabel50.LocationFloat = new DevExpress.Utils.PointFloat(574.9999F, 453.7044F);
			xrLabel50.Name = "xrLabel50";
			xrLabel50.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			xrLabel50.SizeF = new System.Drawing.SizeF(40F, 35.00006F);
			xrLabel50.StylePriority.UseBorderDashStyle = false;
			xrLabel50.StylePriority.UseBorders = false;
			xrLabel50.StylePriority.UseFont = false;
			// 
			// xrLabel35
			// 
			xrLabel35.Dpi = 254F;
			xrLabel35.Font = new System.Drawing.Font("", 7F);
			xrLabel35.LocationFloat = new DevExpress.Utils.PointFloat(614.9999F, 453.7044F);
			xrLabel35.Name = "xrLabel35";
			xrLabel35.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			xrLabel35.SizeF = new System.Drawing.SizeF(70F, 35.00006F);
			xrLabel35.StylePriority.UseFont = false;
			xrLabel35.StylePriority.UseTextAlignment = false;
			xrLabel35.Text = "mob";
			xrLabel35.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrLabel37
			// 
			xrLabel37.Dpi = 254F;
			xrLabel37.Font = new System.Drawing.Font("", 7F);
			xrLabel37.LocationFloat = new DevExpress.Utils.PointFloat(487.6874F, 453.7044F);
			xrLabel37.Name = "xrLabel37";
			xrLabel37.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			xrLabel37.SizeF = new System.Drawing.SizeF(87.3125F, 35.00006F);
			xrLabel37.StylePriority.UseFont = false;
			xrLabel37.StylePriority.UseTextAlignment = false;
			xrLabel37.Text = "XXX";
			xrLabel37.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// xrLabel51
			// 
			xrLabel51.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
			xrLabel51.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			xrLabel51.Dpi = 254F;
			xrLabel51.Font = new System.Drawing.Font("", 8F);
			xrLabel51.LocationFloat = new DevExpress.Utils.PointFloat(238.1254F, 453.7044F);
			xrLabel51.Name = "xrLabel51";
			xrLabel51.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			xrLabel51.SizeF = new System.Drawing.SizeF(249.562F, 35.00003F);
			xrLabel51.StylePriority.UseBorderDashStyle = false;
			xrLabel51.StylePriority.UseBorders = false;
			xrLabel51.StylePriority.UseFont = false;
			xrLabel51.StylePriority.UseTextAlignment = false;
			xrLabel51.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopRight;
			// 
			// xrLabel8
			// 
			xrLabel8.Dpi = 254F;
			xrLabel8.Font = new System.Drawing.Font("", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			xrLabel8.LocationFloat = new DevExpress.Utils.PointFloat(0.0002624194F, 453.7044F);
			xrLabel8.Name = "xrLabel8";
			xrLabel8.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			xrLabel8.SizeF = new System.Drawing.SizeF(238.1251F, 35F);
			xrLabel8.StylePriority.UseFont = false;
			xrLabel8.StylePriority.UseTextAlignment = false;
			xrLabel8.Text = "";
			xrLabel8.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrLabel7
			// 
			xrLabel7.Dpi = 254F;
			xrLabel7.Font = new System.Drawing.Font("", 7F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			xrLabel7.LocationFloat = new DevExpress.Utils.PointFloat(0.0002220472F, 312.7043F);
			xrLabel7.Name = "xrLabel7";
			xrLabel7.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			xrLabel7.SizeF = new System.Drawing.SizeF(238.1249F, 35.00003F);
			xrLabel7.StylePriority.UseFont = false;
			xrLabel7.StylePriority.UseTextAlignment = false;
			xrLabel7.Text = "";
			xrLabel7.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrLabel6
			// 
			xrLabel6.Dpi = 254F;
			xrLabel6.Font = new System.Drawing.Font("", 7F);
			xrLabel6.LocationFloat = new DevExpress.Utils.PointFloat(645.5243F, 242.7043F);
			xrLabel6.Name = "xrLabel6";
			xrLabel6.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			xrLabel6.SizeF = new System.Drawing.SizeF(39.47562F, 35.00012F);
			xrLabel6.StylePriority.UseFont = false;
			xrLabel6.StylePriority.UseTextAlignment = false;
			xrLabel6.Text = "";
			xrLabel6.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrLabel52
			// 
			xrLabel52.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
			xrLabel52.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			xrLabel52.Dpi = 254F;
			xrLabel52.Font = new System.Drawing.Font("", 8F);
			xrLabel52.LocationFloat = new DevExpress.Utils.PointFloat(0F, 242.7043F);
			xrLabel52.Name = "xrLabel52";
			xrLabel52.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			xrLabel52.SizeF = new System.Drawing.SizeF(645.5244F, 35.00003F);
			xrLabel52.StylePriority.UseBorderDashStyle = false;
			xrLabel52.StylePriority.UseBorders = false;
			xrLabel52.StylePriority.UseFont = false;
			// 
			// xrLabel45
			// 
			xrLabel45.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
			xrLabel45.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			xrLabel45.Dpi = 254F;
			xrLabel45.Font = new System.Drawing.Font("", 8F);
			xrLabel45.LocationFloat = new DevExpress.Utils.PointFloat(211.6875F, 277.7043F);
			xrLabel45.Name = "xrLabel45";
			xrLabel45.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			xrLabel45.SizeF = new System.Drawing.SizeF(473.3125F, 35.00003F);
			xrLabel45.StylePriority.UseBorderDashStyle = false;
			xrLabel45.StylePriority.UseBorders = false;
			xrLabel45.StylePriority.UseFont = false;
			// 
			// xrLabel5
			// 
			xrLabel5.Dpi = 254F;
			xrLabel5.Font = new System.Drawing.Font("", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			xrLabel5.LocationFloat = new DevExpress.Utils.PointFloat(0F, 207.7042F);
			xrLabel5.Name = "xrLabel5";
			xrLabel5.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			xrLabel5.SizeF = new System.Drawing.SizeF(203.7291F, 35.00002F);
			xrLabel5.StylePriority.UseFont = false;
			xrLabel5.StylePriority.UseTextAlignment = false;
			xrLabel5.Text = "";
			xrLabel5.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrLabel39
			// 
			xrLabel39.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
			xrLabel39.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			xrLabel39.Dpi = 254F;
			xrLabel39.Font = new System.Drawing.Font("", 8F);
			xrLabel39.LocationFloat = new DevExpress.Utils.PointFloat(203.7292F, 207.7042F);
			xrLabel39.Name = "xrLabel39";
			xrLabel39.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			xrLabel39.SizeF = new System.Drawing.SizeF(396.6042F, 35.00002F);
			xrLabel39.StylePriority.UseBorderDashStyle = false;
			xrLabel39.StylePriority.UseBorders = false;
			xrLabel39.StylePriority.UseFont = false;
			// 
			// xrLabel4
			// 
			xrLabel4.Dpi = 254F;
			xrLabel4.Font = new System.Drawing.Font("", 7F);
			xrLabel4.LocationFloat = new DevExpress.Utils.PointFloat(193.1458F, 177.7043F);
			xrLabel4.Name = "xrLabel4";
			xrLabel4.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			xrLabel4.SizeF = new System.Drawing.SizeF(491.8542F, 29.99998F);
			xrLabel4.StylePriority.UseFont = false;
			xrLabel4.StylePriority.UseTextAlignment = false;
			xrLabel4.Text = "";
			xrLabel4.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopCenter;
			// 
			// xrLabel27
			// 
			xrLabel27.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
			xrLabel27.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			xrLabel27.Dpi = 254F;
			xrLabel27.Font = new System.Drawing.Font("", 8F);
			xrLabel27.LocationFloat = new DevExpress.Utils.PointFloat(193.1458F, 142.7043F);
			xrLabel27.Name = "xrLabel27";
			xrLabel27.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			xrLabel27.SizeF = new System.Drawing.SizeF(491.8541F, 35.00003F);
			xrLabel27.StylePriority.UseBorderDashStyle = false;
			xrLabel27.StylePriority.UseBorders = false;
			xrLabel27.StylePriority.UseFont = false;
			// 
			// xrLabel3
			// 
			xrLabel3.Dpi = 254F;
			xrLabel3.Font = new System.Drawing.Font("", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			xrLabel3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 142.7043F);
			xrLabel3.Name = "xrLabel3";
			xrLabel3.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			xrLabel3.SizeF = new System.Drawing.SizeF(193.1458F, 35.00003F);
			xrLabel3.StylePriority.UseFont = false;
			xrLabel3.StylePriority.UseTextAlignment = false;
			xrLabel3.Text = "";
			xrLabel3.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			// 
			// xrTable3
			// 
			xrTable3.Dpi = 254F;
			xrTable3.LocationFloat = new DevExpress.Utils.PointFloat(0F, 107.7043F);
			xrTable3.Name = "xrTable3";
			xrTable3.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow3 });
			xrTable3.SizeF = new System.Drawing.SizeF(685F, 35F);
			// 
			// xrTableRow3
			// 
			xrTableRow3.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell2, xrLabel25 });
			xrTableRow3.Dpi = 254F;
			xrTableRow3.Name = "xrTableRow3";
			xrTableRow3.Weight = 0.5511810876459213D;
			// 
			// xrTableCell2
			// 
			xrTableCell2.Dpi = 254F;
			xrTableCell2.Font = new System.Drawing.Font("", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			xrTableCell2.Name = "xrTableCell2";
			xrTableCell2.StylePriority.UseFont = false;
			xrTableCell2.StylePriority.UseTextAlignment = false;
			xrTableCell2.Text = "";
			xrTableCell2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			xrTableCell2.Weight = 0.7956386786166996D;
			// 
			// xrLabel25
			// 
			xrLabel25.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
			xrLabel25.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			xrLabel25.Dpi = 254F;
			xrLabel25.Font = new System.Drawing.Font("", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			xrLabel25.Name = "xrLabel25";
			xrLabel25.StylePriority.UseBorderDashStyle = false;
			xrLabel25.StylePriority.UseBorders = false;
			xrLabel25.StylePriority.UseFont = false;
			xrLabel25.StylePriority.UseTextAlignment = false;
			xrLabel25.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			xrLabel25.Weight = 3.0189759546424115D;
			// 
			// xrTable2
			// 
			xrTable2.Dpi = 254F;
			xrTable2.LocationFloat = new DevExpress.Utils.PointFloat(309.5625F, 72.10009F);
			xrTable2.Name = "xrTable2";
			xrTable2.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow2 });
			xrTable2.SizeF = new System.Drawing.SizeF(375.4375F, 35.00001F);
			// 
			// xrTableRow2
			// 
			xrTableRow2.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrLabel20 });
			xrTableRow2.Dpi = 254F;
			xrTableRow2.Name = "xrTableRow2";
			xrTableRow2.Weight = 0.5511812715995201D;
			// 
			// xrLabel20
			// 
			xrLabel20.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
			xrLabel20.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			xrLabel20.Dpi = 254F;
			xrLabel20.Font = new System.Drawing.Font("", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			xrLabel20.Name = "xrLabel20";
			xrLabel20.StylePriority.UseBorderDashStyle = false;
			xrLabel20.StylePriority.UseBorders = false;
			xrLabel20.StylePriority.UseFont = false;
			xrLabel20.StylePriority.UseTextAlignment = false;
			xrLabel20.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
			xrLabel20.Weight = 2.0766662597656254D;
			// 
			// xrTable1
			// 
			xrTable1.Dpi = 254F;
			xrTable1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 72.10009F);
			xrTable1.Name = "xrTable1";
			xrTable1.Rows.AddRange(new DevExpress.XtraReports.UI.XRTableRow[] { xrTableRow1 });
			xrTable1.SizeF = new System.Drawing.SizeF(309.5625F, 35F);
			// 
			// xrTableRow1
			// 
			xrTableRow1.Cells.AddRange(new DevExpress.XtraReports.UI.XRTableCell[] { xrTableCell1, xrLabel31 });
			xrTableRow1.Dpi = 254F;
			xrTableRow1.Name = "xrTableRow1";
			xrTableRow1.Weight = 0.5511810876459213D;
			// 
			// xrTableCell1
			// 
			xrTableCell1.Dpi = 254F;
			xrTableCell1.Font = new System.Drawing.Font("", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			xrTableCell1.Name = "xrTableCell1";
			xrTableCell1.StylePriority.UseFont = false;
			xrTableCell1.StylePriority.UseTextAlignment = false;
			xrTableCell1.Text = "";
			xrTableCell1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			xrTableCell1.Weight = 0.4922917006153984D;
			// 
			// xrLabel31
			// 
			xrLabel31.BorderDashStyle = DevExpress.XtraPrinting.BorderDashStyle.Dot;
			xrLabel31.Borders = DevExpress.XtraPrinting.BorderSide.Bottom;
			xrLabel31.Dpi = 254F;
			xrLabel31.Font = new System.Drawing.Font("", 8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			xrLabel31.Name = "xrLabel31";
			xrLabel31.StylePriority.UseBorderDashStyle = false;
			xrLabel31.StylePriority.UseBorders = false;
			xrLabel31.StylePriority.UseFont = false;
			xrLabel31.StylePriority.UseTextAlignment = false;
			xrLabel31.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleLeft;
			xrLabel31.Weight = 0.7264578823801655D;
			// 
			// xrLabel1
			// 
			xrLabel1.Dpi = 254F;
			xrLabel1.Font = new System.Drawing.Font("", 7F);
			xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 0F);
			xrLabel1.Name = "xrLabel1";
			xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			xrLabel1.SizeF = new System.Drawing.SizeF(222.2502F, 30F);
			xrLabel1.StylePriority.UseFont = false;
			xrLabel1.Text = "";
			// 
			// xrLabel2
			// 
			xrLabel2.Dpi = 254F;
			xrLabel2.Font = new System.Drawing.Font("", 8F, System.Drawing.FontStyle.Bold);
			xrLabel2.LocationFloat = new DevExpress.Utils.PointFloat(0F, 29.99998F);
			xrLabel2.Name = "xrLabel2";
			xrLabel2.Padding = new DevExpress.XtraPrinting.PaddingInfo(5, 5, 0, 0, 254F);
			xrLabel2.SizeF = new System.Drawing.SizeF(685F, 42.10012F);
			xrLabel2.StylePriority.UseFont = false;
			xrLabel2.StylePriority.UseTextAlignment = false;
			xrLabel2.Text = "";
			xrLabel2.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleCenter;
			// 
			// repCashZarlaga76
			// 
			Bands.AddRange(new DevExpress.XtraReports.UI.Band[] { Detail, TopMargin, BottomMargin, ReportHeader });
			Dpi = 254F;
			Margins = new System.Drawing.Printing.Margins(37, 37, 20, 78);
			PageHeight = 3262;
			PageWidth = 759;
			PaperKind = System.Drawing.Printing.PaperKind.Custom;
			PaperName = "";
			ReportUnit = DevExpress.XtraReports.UI.ReportUnit.TenthsOfAMillimeter;
			RequestParameters = false;
			ShowPreviewMarginLines = false;
			ShowPrintMarginsWarning = false;
			ShowPrintStatusDialog = false;
			SnapGridSize = 31.75F;
			SnapToGrid = false;
			Version = "";
			BeforePrint += new System.Drawing.Printing.PrintEventHandler(repCashPayment_BeforePrint);
			((System.ComponentModel.ISupportInitialize)(xrTable14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(xrTable13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(xrTable12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(xrTable9)).EndInit();
			((System.ComponentModel.ISupportInitialize)(xrTable10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(xrTable11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(xrTable8)).EndInit();
			((System.ComponentModel.ISupportInitialize)(xrTable7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(xrTable4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(xrTable5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(xrTable6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(xrTable3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(xrTable2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(xrTable1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
	}
}
