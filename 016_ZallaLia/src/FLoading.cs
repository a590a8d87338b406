/*
 * Runs one electronic payment action chosen by which_action (create an order with a QR code, void,
 * settlement or history) on m_bgw_order, which starts when the form is shown, while a 200 ms timer
 * shows elapsed time. For CREATE_ORDER, once the QR image is displayed, each timer tick starts
 * m_bgw_check_payment if it is idle, until a check reports payment and closes the form with OK.
 * Cancelling an unpaid order runs m_bgw_cancel_order, or deletes the recorded row and closes as
 * Cancel. The workers and UI handlers share errmsg, the resp_ flags, jalmevex_row_id and
 * m_order_result, and results stay in public fields such as dt_history.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using PluginInterface;
using QRCoder;

namespace ZallaLia
{
	public partial class FLoading : FormPlugin
	{
		/// <summary>
		/// Chooses the branch that m_bgw_order_DoWork runs and the status text that FLoading_Shown
		/// sets.
		/// </summary>
		public enum EPOS_ACTION
		{
			CREATE_ORDER,
			VOID,
			SETTLEMENT,
			HISTORY
		}

		/// <summary>
		/// Must be set before the form is shown, because FLoading_Shown reads it to pick the labels
		/// and start the worker.
		/// </summary>
		public EPOS_ACTION which_action;

		public decimal amount;

		/// <summary>
		/// Set by the order worker once the order exists. Together with a visible QR panel it makes
		/// timer ticks poll payment, and it sends a cancel click to the cancel-order worker.
		/// </summary>
		public bool resp_is_create_order_succeeded;

		/// <summary>
		/// Set by the payment-check worker when the returned status matches; it stops further
		/// polling and lets the check's completion close the form with OK.
		/// </summary>
		public bool resp_is_payment_succeeded;

		private DataSet m_dataset = new DataSet();

		public string full_id = string.Empty;

		/// <summary>
		/// Empty means success. Each worker branch fills it and returns early, and the completion
		/// handler compares it with string.Empty.
		/// </summary>
		public string errmsg = string.Empty;

		/// <summary>
		/// Kept so that the payment-check and cancel-order workers can reuse the created order's id
		/// from its data.
		/// </summary>
		private Common_Output m_order_result;

		/// <summary>
		/// Built on the worker thread, cloned onto the panel on completion, then disposed and set
		/// to null.
		/// </summary>
		private Image m_qr_image;

		private BackgroundWorker m_bgw_check_payment = new BackgroundWorker();

		private BackgroundWorker m_bgw_cancel_order = new BackgroundWorker();

		private bool m_show_bank_phone;

		/// <summary>
		/// Counts timer ticks; at a 200 ms interval, five ticks make one second.
		/// </summary>
		private int m_tick_count = 0;

		/// <summary>
		/// Seconds after which the timer enables cancel, reached on tick 150.
		/// </summary>
		private int m_cancel_wait_seconds = 30;

		private string m_check_errmsg = string.Empty;

		private string m_cancel_errmsg = string.Empty;

		/// <summary>
		/// Records a cancel click that arrived while a payment check was running, so that check's
		/// completion can replay the click.
		/// </summary>
		private bool m_cancel_requested;

		public DateTime date_start_settlement = DateTime.Now;

		public DateTime date_end_settlement = DateTime.Now;

		public DataTable dt_history = new DataTable();

		/// <summary>
		/// -1 means no row. CREATE_ORDER sets it from int_data, and VOID sends DBNull while it is
		/// still -1.
		/// </summary>
		public int jalmevex_row_id = -1;

		public DateTime systemdate = DateTime.Now;

		public FLoading()
		{
			InitializeComponent();
			// Turns off DevExpress cross-thread detection for data controllers, since the order
			// worker fills dt_history off the UI thread.
			DevExpress.Data.CurrencyDataController.DisableThreadingProblemsDetection = true;
		}

		private void FLoading_Load(object sender, EventArgs e)
		{
			m_pnl_epos.BackgroundImage = (Image)PluginInterface._static.rm.GetObject(q.bt(1132518850));
			// These handlers are wired in Load, which runs before Shown, so they are in place
			// before any tick can start a check.
			m_bgw_check_payment.WorkerSupportsCancellation = true;
			m_bgw_check_payment.DoWork += m_bgw_check_payment_DoWork;
			m_bgw_check_payment.RunWorkerCompleted += m_bgw_check_payment_RunWorkerCompleted;
			m_bgw_cancel_order.WorkerSupportsCancellation = true;
			m_bgw_cancel_order.DoWork += m_bgw_cancel_order_DoWork;
			m_bgw_cancel_order.RunWorkerCompleted += m_bgw_cancel_order_RunWorkerCompleted;
			// Eight columns, all string except the last, which is decimal; the HISTORY branch
			// fills them by the same keys, so the two lists must stay in step.
			dt_history.Columns.Add(q.bt(1132515923), typeof(string));
			dt_history.Columns.Add(q.bt(1132515847), typeof(string));
			dt_history.Columns.Add(q.bt(1132516070), typeof(string));
			dt_history.Columns.Add(q.bt(1132516005), typeof(string));
			dt_history.Columns.Add(q.bt(1132515974), typeof(string));
			dt_history.Columns.Add(q.bt(1132518778), typeof(string));
			dt_history.Columns.Add(q.bt(1132518747), typeof(string));
			dt_history.Columns.Add(q.bt(1132518714), typeof(decimal));
		}

		private void FLoading_Shown(object sender, EventArgs e)
		{
			// Cancel stays disabled until the order worker completes or thirty seconds of ticks
			// pass.
			cmd_cancel.Enabled = false;
			m_lbl_amount.Visible = false;
			if (which_action == EPOS_ACTION.CREATE_ORDER)
			{
				m_lbl_amount.Visible = true;
				// N2 gives two decimals with group separators in the current culture, e.g. 12500
				// shows as 12,500.00 where commas group digits.
				m_lbl_amount.Text = $"Үнийн дүн: {amount:N2} ₮";
				m_lbl_status.Text = q.bt(1132518840);
			}
			if (which_action == EPOS_ACTION.VOID)
			{
				m_lbl_status.Text = q.bt(1132518499);
			}
			if (which_action == EPOS_ACTION.SETTLEMENT)
			{
				m_lbl_status.Text = q.bt(1132518480);
			}
			if (which_action == EPOS_ACTION.HISTORY)
			{
				m_lbl_status.Text = q.bt(1132518633);
			}
			// The timer starts before the worker, so elapsed time counts from when the form
			// appears.
			m_timer.Start();
			m_bgw_order.RunWorkerAsync();
		}

		private void FLoading_FormClosed(object sender, FormClosedEventArgs e)
		{
			// When cancel is enabled, work may still be running: each busy worker is asked to
			// cancel and given a short sleep on the UI thread. Otherwise a result other than OK is
			// reset to None.
			if (cmd_cancel.Enabled)
			{
				if (m_bgw_order.IsBusy)
				{
					m_bgw_order.CancelAsync();
					Thread.Sleep(100);
				}
				else if (m_bgw_order.CancellationPending)
				{
					Thread.Sleep(1000);
				}
				if (m_bgw_check_payment.IsBusy)
				{
					m_bgw_check_payment.CancelAsync();
					Thread.Sleep(100);
				}
				else if (m_bgw_check_payment.CancellationPending)
				{
					Thread.Sleep(1000);
				}
			}
			else if (DialogResult != DialogResult.OK)
			{
				base.DialogResult = DialogResult.None;
			}
		}

		private void m_bgw_order_DoWork(object sender, DoWorkEventArgs e)
		{
			if (which_action == EPOS_ACTION.CREATE_ORDER)
			{
				try
				{
					// An exception here becomes errmsg with a prefix, and
					// resp_is_create_order_succeeded stays false.
					m_order_result = Actions.CreateOrder(DefaultSettings.active_warehouse_id, com_hdd_id.ToString(), full_id, amount, systemdate, Conn);
				}
				catch (Exception ex)
				{
					errmsg = q.bt(1132518560) + ex.Message;
					return;
				}
				try
				{
					Order_Output order_Output = ((m_order_result.data != null) ? ((Order_Output)m_order_result.data) : null);
					if (!m_order_result.is_succeeded)
					{
						errmsg = m_order_result.msg;
						m_show_bank_phone = m_order_result.is_add_bank_phone_to_msg;
						return;
					}
					// This is set before the image is fetched, so a later failure still leaves
					// jalmevex_row_id set for the completion handler to delete that row.
					resp_is_create_order_succeeded = true;
					jalmevex_row_id = m_order_result.int_data;
					string text = string.Empty;
					try
					{
						// The empty catch turns a missing data or ret into an empty id, which the
						// check below reports.
						text = ((Order_Output)m_order_result.data).ret.order_id;
					}
					catch
					{
					}
					if (text == string.Empty)
					{
						errmsg = q.bt(1132518547);
						return;
					}
					// Only the last comma-separated part is used to fetch the image, e.g. "a,b,c"
					// gives "c".
					string[] array = text.Split(',');
					text = array[array.Length - 1];
					Common_Output common_Output = Actions.LoadImageFromOrderID(text);
					if (!common_Output.is_succeeded)
					{
						errmsg = common_Output.msg;
						return;
					}
					Image image = (Image)common_Output.data;
					// Images taller than 240 are scaled to 240 by 240, and others are cloned, so
					// the source can be disposed below in both cases.
					if (image.Height > 240)
					{
						Common_Output common_Output2 = Actions.ScaleImage(image, 240, 240);
						if (!common_Output2.is_succeeded)
						{
							errmsg = common_Output2.msg;
							return;
						}
						m_qr_image = (Image)common_Output2.data;
					}
					else
					{
						m_qr_image = (Image)image.Clone();
					}
					image.Dispose();
				}
				catch (Exception ex2)
				{
					errmsg = q.bt(1132519284) + ex2.Message;
					return;
				}
			}
			if (which_action == EPOS_ACTION.VOID)
			{
				int num = -1;
				string empty_str = string.Empty;
				DataSet ds = new DataSet();
				DBRes.AddParam(new SqlParameter(q.bt(1132521327), SqlDbType.NVarChar, 50)).Value = full_id;
				if (jalmevex_row_id > -1)
				{
					// Sends DBNull when no row id was given.
					DBRes.AddParam(new SqlParameter(q.bt(1132521968), SqlDbType.Int)).Value = jalmevex_row_id;
				}
				else
				{
					DBRes.AddParam(new SqlParameter(q.bt(1132521968), SqlDbType.Int)).Value = DBNull.Value;
				}
				DBRes.Fill(ds, q.bt(1132519211), q.bt(1132519153));
				// No rows stops the void with an error. Otherwise the first row supplies the int
				// and string passed to VoidOrder.
				if (ds.Tables[q.bt(1132519153)].Rows.Count == 0)
				{
					errmsg = q.bt(1132519117);
					return;
				}
				num = Convert.ToInt32(ds.Tables[q.bt(1132519153)].Rows[0][q.bt(1132519064)]);
				empty_str = ds.Tables[q.bt(1132519153)].Rows[0][q.bt(1132519061)].ToString();
				Common_Output common_Output3 = null;
				try
				{
					common_Output3 = Actions.VoidOrder(num, empty_str, full_id, jalmevex_row_id, Conn);
				}
				catch (Exception ex3)
				{
					errmsg = q.bt(1132518560) + ex3.Message;
					return;
				}
				if (!common_Output3.is_succeeded)
				{
					errmsg = common_Output3.msg;
					m_show_bank_phone = common_Output3.is_add_bank_phone_to_msg;
					return;
				}
				// Invoke marshals the label change to the UI thread and blocks the worker until it
				// runs.
				Invoke((MethodInvoker)delegate { m_lbl_status.Text += q.bt(1132517731); });
			}
			if (which_action == EPOS_ACTION.SETTLEMENT)
			{
				Common_Output common_Output4 = null;
				try
				{
					common_Output4 = Actions.DoSettlement(DefaultSettings.active_warehouse_id, com_hdd_id.ToString(), date_start_settlement, date_end_settlement, Conn);
				}
				catch (Exception ex4)
				{
					errmsg = q.bt(1132518560) + ex4.Message;
					return;
				}
				if (!common_Output4.is_succeeded)
				{
					errmsg = common_Output4.msg;
					m_show_bank_phone = common_Output4.is_add_bank_phone_to_msg;
					return;
				}
				Invoke((MethodInvoker)delegate { m_lbl_status.Text += q.bt(1132517664); });
			}
			// Every action except HISTORY ends here.
			if (which_action != EPOS_ACTION.HISTORY)
			{
				return;
			}
			Common_Output common_Output5 = null;
			try
			{
				common_Output5 = Actions.GetHistory(DefaultSettings.active_warehouse_id, com_hdd_id.ToString(), date_start_settlement, date_end_settlement, Conn);
			}
			catch (Exception ex5)
			{
				errmsg = q.bt(1132518560) + ex5.Message;
				return;
			}
			if (!common_Output5.is_succeeded)
			{
				errmsg = common_Output5.msg;
				m_show_bank_phone = common_Output5.is_add_bank_phone_to_msg;
				return;
			}
			Invoke((MethodInvoker)delegate { m_lbl_status.Text += q.bt(1132517871); });
			foreach (HistoryItem hist in ((Order_Output)common_Output5.data).ret.txn_list)
			{
				// Rows are added on the worker thread; ttl goes into the decimal column.
				DataRow dataRow = dt_history.NewRow();
				dataRow[q.bt(1132515923)] = hist.uuid;
				dataRow[q.bt(1132515847)] = hist.order_id;
				dataRow[q.bt(1132516070)] = hist.payment_request_id;
				dataRow[q.bt(1132516005)] = hist.amount;
				dataRow[q.bt(1132515974)] = hist.description;
				dataRow[q.bt(1132518778)] = hist.status;
				dataRow[q.bt(1132518747)] = hist.trace_no;
				dataRow[q.bt(1132518714)] = hist.ttl;
				dt_history.Rows.Add(dataRow);
			}
		}

		private void m_bgw_order_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Cancel is relabeled and enabled whatever the outcome, so the user can leave once the
			// worker ends.
			cmd_cancel.Text = q.bt(1132517822);
			cmd_cancel.Enabled = true;
			// The worker's unhandled exception is used only when no branch set errmsg.
			if (e.Error != null && errmsg == string.Empty)
			{
				errmsg = e.Error.Message;
			}
			if (errmsg == string.Empty)
			{
				if (which_action == EPOS_ACTION.CREATE_ORDER)
				{
					// A successful create keeps the timer running, so ticks go on polling payment
					// and the form stays open.
					if (! resp_is_create_order_succeeded)
					{
						return;
					}
					if (m_qr_image != null)
					{
						m_pnl_showimg.BackgroundImage = (Image)m_qr_image.Clone();
						m_pnl_showimg.Visible = true;
						m_qr_image.Dispose();
						m_qr_image = null;
					}
					return;
				}
				// A successful VOID stops the timer but sets no result, so the form stays open
				// until cancel is clicked.
				m_timer.Stop();
				if (which_action == EPOS_ACTION.SETTLEMENT || which_action == EPOS_ACTION.HISTORY)
				{
					base.DialogResult = DialogResult.OK;
				}
			}
			else
			{
				m_timer.Stop();
				m_lbl_status.Text = m_lbl_status.Text + q.bt(1132517775) + errmsg;
				// If the row was recorded and a later step failed, the row is deleted; a delete
				// failure is appended after the first error.
				if (which_action == EPOS_ACTION.CREATE_ORDER && jalmevex_row_id > -1)
				{
					Common_Output common_Output = Actions.Delete_Row_From_PosMove(full_id, jalmevex_row_id, Conn);
					if (!common_Output.is_succeeded)
					{
						Control obj = m_lbl_status;
						obj.Text = obj.Text + q.bt(1132517775) + common_Output.msg;
					}
				}
				// An error containing this marker closes the form as Cancel after half a second.
				// Any other error is logged, and the form stays open showing it.
				if (errmsg.Contains(q.bt(1132517767)))
				{
					Thread.Sleep(500);
					base.DialogResult = DialogResult.Cancel;
				}
				else
				{
					WriteLog(((full_id != string.Empty) ? (full_id + q.bt(1132517480)) : string.Empty) + errmsg);
					// The bank phone hint is added only when the failing call asked for it and the
					// lowercased message lacks the marker.
					if (! errmsg.ToLower().Contains(q.bt(1132517479)) && m_show_bank_phone)
					{
						m_lbl_status.Text += q.bt(1132517489);
					}
				}
			}
		}

		private void m_timer_Tick(object sender, EventArgs e)
		{
			m_tick_count++;
			if (m_tick_count % 5 == 0)
			{
				// Whole seconds are the ticks divided by 5, e.g. tick 750 gives 150 s, formatted
				// with 2 and 30.
				m_lbl_elapsed.Text = string.Format(q.bt(1132517396), Math.Floor(Convert.ToDouble(m_tick_count / 5 / 60)), m_tick_count / 5 % 60);
			}
			if (m_tick_count / 5 >= m_cancel_wait_seconds)
			{
				cmd_cancel.Enabled = true;
			}
			// A check starts only after the QR code is shown and while no check runs, so at most
			// one is in flight; the next tick starts another.
			if (resp_is_create_order_succeeded && m_pnl_showimg.Visible && !resp_is_payment_succeeded && !m_bgw_check_payment.IsBusy)
			{
				m_bgw_check_payment.RunWorkerAsync();
			}
		}

		private void m_bgw_check_payment_DoWork(object sender, DoWorkEventArgs e)
		{
			Order_Output order_Output = null;
			if (m_order_result.data != null)
			{
				order_Output = (Order_Output)m_order_result.data;
			}
			// With no order data, this sets an error that makes the completion stop polling.
			if (order_Output == null || (order_Output != null && order_Output.ret == null))
			{
				m_check_errmsg = q.bt(1132517583);
				return;
			}
			Common_Output common_Output = null;
			Order_Output order_Output2;
			try
			{
				common_Output = Actions.CheckPayment(DefaultSettings.active_warehouse_id, com_hdd_id.ToString(), full_id, order_Output.ret.order_id, jalmevex_row_id, Conn);
			}
			catch (Exception ex)
			{
				m_check_errmsg = q.bt(1132518560) + ex.Message;
				return;
			}
			order_Output2 = null;
			if (common_Output.data != null)
			{
				order_Output2 = (Order_Output)common_Output.data;
			}
			// The status is compared in lowercase. The payment flag is set even if the call
			// reports failure, so payment takes precedence in the completion.
			if (order_Output2 != null && order_Output2.ret.status.ToLower() == q.bt(1132523690))
			{
				resp_is_payment_succeeded = true;
			}
			if (!common_Output.is_succeeded)
			{
				m_check_errmsg = common_Output.msg;
			}
		}

		private void m_bgw_check_payment_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// On payment, polling stops, any check error is still shown, and the form closes with
			// OK after 500 ms.
			if (resp_is_payment_succeeded)
			{
				m_timer.Stop();
				m_pnl_showimg.Visible = false;
				if (m_check_errmsg != string.Empty)
				{
					Control obj = m_lbl_status;
					obj.Text = obj.Text + q.bt(1132517775) + m_check_errmsg;
				}
				m_lbl_status.Text += q.bt(1132518228);
				Thread.Sleep(500);
				base.DialogResult = DialogResult.OK;
			}
			else if (m_check_errmsg != string.Empty)
			{
				// A check error without payment stops polling but leaves the form open.
				m_timer.Stop();
				m_pnl_showimg.Visible = false;
				Control obj2 = m_lbl_status;
				obj2.Text = obj2.Text + q.bt(1132517775) + m_check_errmsg;
			}
			// Replays a cancel deferred by cmd_cancel_Click. The check worker is no longer busy
			// here, so the replayed click goes past the deferral; the flag is cleared first.
			if (m_cancel_requested && !resp_is_payment_succeeded)
			{
				m_cancel_requested = false;
				cmd_cancel_Click(cmd_cancel, EventArgs.Empty);
			}
		}

		private void cmd_cancel_Click(object sender, EventArgs e)
		{
			m_timer.Stop();
			if (m_bgw_order.IsBusy)
			{
				m_bgw_order.CancelAsync();
				Thread.Sleep(1000);
			}
			// A running check defers the cancel to its completion instead of racing it.
			if (m_bgw_check_payment.IsBusy)
			{
				m_bgw_check_payment.CancelAsync();
				m_cancel_requested = true;
				return;
			}
			// An order that was created but not paid is cancelled remotely, and the form closes
			// only when that succeeds. Once m_cancel_errmsg is set, later clicks skip this step
			// and close as Cancel.
			if (resp_is_create_order_succeeded && ! resp_is_payment_succeeded && ! m_bgw_check_payment.IsBusy && m_cancel_errmsg == string.Empty)
			{
				if (! m_bgw_cancel_order.IsBusy)
				{
					m_pnl_showimg.Visible = false;
					m_lbl_status.Text += q.bt(1132518147);
					m_bgw_cancel_order.RunWorkerAsync();
				}
				return;
			}
			// Otherwise a recorded row is deleted before the form closes as Cancel.
			if (which_action == EPOS_ACTION.CREATE_ORDER && jalmevex_row_id > -1)
			{
				Common_Output common_Output = Actions.Delete_Row_From_PosMove(full_id, jalmevex_row_id, Conn);
				if (!common_Output.is_succeeded)
				{
					Control obj = m_lbl_status;
					obj.Text = obj.Text + q.bt(1132517775) + common_Output.msg;
				}
			}
			base.DialogResult = DialogResult.Cancel;
		}

		private void m_bgw_cancel_order_DoWork(object sender, DoWorkEventArgs e)
		{
			Order_Output order_Output = null;
			if (m_order_result.data != null)
			{
				order_Output = (Order_Output)m_order_result.data;
			}
			// Uses the same guard as the payment check; without the order id there is nothing to
			// cancel.
			if (order_Output == null || (order_Output != null && order_Output.ret == null))
			{
				m_cancel_errmsg = q.bt(1132518394);
				return;
			}
			Common_Output common_Output = null;
			try
			{
				common_Output = Actions.CancelOrder(DefaultSettings.active_warehouse_id, com_hdd_id.ToString(), full_id, order_Output.ret.order_id, jalmevex_row_id, Conn);
			}
			catch (Exception ex)
			{
				m_cancel_errmsg = q.bt(1132518560) + ex.Message;
				return;
			}
			Order_Output order_Output2 = ((common_Output.data != null) ? ((Order_Output)common_Output.data) : null);
			if (!common_Output.is_succeeded)
			{
				m_cancel_errmsg = common_Output.msg;
			}
		}

		private void m_bgw_cancel_order_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// On failure the form stays open showing the error, and the next cancel click takes
			// the deletion path.
			if (m_cancel_errmsg != string.Empty)
			{
				Control obj = m_lbl_status;
				obj.Text = obj.Text + q.bt(1132517775) + m_cancel_errmsg;
			}
			else
			{
				base.DialogResult = DialogResult.Cancel;
			}
		}

		private void WriteLog(string message)
		{
			// Logs the message with a prefix and the active suulgats_id. Execution errors are
			// swallowed, so logging cannot interrupt error handling.
			SqlCommand sqlCommand = new SqlCommand(q.bt(1132517961), Conn);
			sqlCommand.Parameters.Add(q.bt(1132518090), SqlDbType.NVarChar, 500).Value = q.bt(1132518087) + message;
			sqlCommand.Parameters.Add(q.bt(1132518102), SqlDbType.Int).Value = DefaultSettings.suulgats_id;
			try
			{
				sqlCommand.ExecuteNonQuery();
			}
			catch
			{
			}
			sqlCommand.Parameters.Clear();
			sqlCommand.Dispose();
		}

		protected override void Dispose(bool disposing)
		{
			// components holds designer-created components and is disposed only on an explicit
			// dispose.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
