/*
 * Runs a quantity-entry dialog whose on-screen keypad edits tbQty at the caret. The confirm button
 * closes with OK only when the text parses as a decimal, and callers read the value from the
 * public tbQty. The "..." button opens FQty and writes a value derived from its two fields back
 * into tbQty.
 */
using DevExpress.XtraEditors;
using PluginInterface;
using System;
using System.Windows.Forms;

namespace PluginForms
{
    public partial class FEditQty : FormPlugin
    {
        /// <summary>
        /// Seeds FQty.tbInQty each time the "..." button opens it.
        /// </summary>
        public int _in_qty = 1;
        /// <summary>
        /// Picks the conversion: 1 applies the ratio from FQty, and any other value copies
        /// FQty.tbQty unchanged.
        /// </summary>
        public int in_qty = 1;

        public FEditQty()
        {
            InitializeComponent();
        }

        private void frmCard_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Only checks that the text parses; nothing is stored. An empty or non-numeric entry makes
        /// Convert.ToDecimal throw, so the dialog stays open.
        /// </summary>
        private void simpleButton20_Click(object sender, EventArgs e)
        {
            try
            {
                Convert.ToDecimal(tbQty.Text.Trim());
            }
            catch
            {
                MessageBox.Show("Тоо буруу байна");
                return;
            }

            this.DialogResult = DialogResult.OK;
        }

        private void simpleButton5_Click(object sender, EventArgs e)
        {
            decimal num1 = 0;
            try
            {
                num1 = Convert.ToDecimal(this.tbQty.Text.Trim());
            }
            catch
            {
                MessageBox.Show(this as IWin32Window, "Тоо буруу байна");
                return;
            }
            // A zero or empty-parsed entry is refused before FQty is shown.
            if(num1 == 0)
            {
                MessageBox.Show(this as IWin32Window, "Тоо эхлээд оруулна уу");
                return;
            }
            FQty FQty = new FQty();
            FQty.tbInQty.Value = _in_qty;
            if(FQty.ShowDialog() == DialogResult.OK)
            {
                if(this.in_qty == 1)
                {
                    // When in_qty is 1, the entry is converted by the ratio between the two values
                    // from FQty. For example, 1 / 12 * 30 = 2.5. If tbInQty is 0, the entry is
                    // rejected with a message.
                    if(FQty.tbInQty.Value == 0)
                    {
                        MessageBox.Show(this as IWin32Window, "Тоо буруу байна");
                        FQty.Dispose();
                        return;
                    }
                    num1 = 1 / FQty.tbInQty.Value * FQty.tbQty.Value;
                }
                else
                {
                    num1 = FQty.tbQty.Value;
                }
                // Rounds to 4 places, which matches the "n4" mask on tbQty.
                this.tbQty.EditValue = Math.Round(num1, 4).ToString();
                this.tbQty.Select();
                this.tbQty.SelectAll();
                
            }
            FQty.Dispose();
        }

        private void PadNumbers_Click(object sender, EventArgs e)
        {
            SimpleButton simpleButton = (SimpleButton)sender;
            // Pressing "0" with the caret at the start and nothing selected does nothing, so no
            // leading zero is added.
            if(tbQty.SelectionStart == 0 && tbQty.SelectionLength == 0 && simpleButton.Text == "0")
            {
                tbQty.DeselectAll();
                tbQty.Focus();
                return;
            }
            else if(simpleButton.Text == "." && tbQty.Text.IndexOf('.') >= 0)
            {
                tbQty.DeselectAll();
                tbQty.SelectionStart = tbQty.Text.IndexOf('.') + 1;
                tbQty.Focus();
                return;
            }
            int selectionStart = tbQty.SelectionStart;
            int selectionLength = tbQty.SelectionLength;
            string s1 = tbQty.Text;
            // Replaces the selection with the key's text. For example, "125" with start 1 and
            // length 1 becomes "175" after pressing "7", and the caret moves to 2.
            string str = s1.Substring(0, selectionStart) + simpleButton.Text + s1.Substring(selectionStart + selectionLength);
            tbQty.Text = str;
            tbQty.DeselectAll();
            tbQty.SelectionStart = selectionStart + 1;
            tbQty.Focus();
        }
    }
}
