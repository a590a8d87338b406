// Example caller of the progress popup (IProcess), which has no caller in this tree: an operation on a worker thread reports
// through IProgressCallback while the popup shows, and stops when the user aborts by closing the popup (Alt+F4).
// Start: ./run.sh start 017_SelleRex SelleRex.IProcessExample
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ideSmart.PluginInterface.Procedure;

namespace SelleRex
{
    public class IProcessExample : Form
    {
        const int Steps = 30;
        private readonly Label result = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        public IProcessExample()
        {
            Text = "IProcess";
            ClientSize = new Size(360, 120);
            Controls.Add(result);
            Shown += (s, e) =>
            {
                var popup = new IProcess();
                ThreadPool.QueueUserWorkItem(o => Run(popup));
                popup.ShowDialog(this);
            };
        }

        /// <summary>The operation: a step every fifth of a second, each reported; the outcome is shown in this window.</summary>
        private void Run(IProgressCallback callback)
        {
            callback.Begin(0, Steps);
            int step = 0;
            while (step < Steps && !callback.IsAborting)
            {
                callback.SetText("Step " + ++step + " of " + Steps);
                callback.StepTo(step);
                Thread.Sleep(200);
            }
            string outcome = callback.IsAborting ? "Aborted after step " + step : "Done: " + Steps + " steps";
            callback.End();
            BeginInvoke(new MethodInvoker(() => result.Text = outcome));
        }
    }
}
