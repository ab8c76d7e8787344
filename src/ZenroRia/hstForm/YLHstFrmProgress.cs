/*
 * Shows a small fixed, centered dialog with no control box, holding one fill-docked progress bar
 * whose range is set once at construction; callers move it with SetProgressBarPos.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZenroRia.hstForm
{
    /// <summary>
    /// 导出进度：导出报告时显示，每导出一页前移一格。
    /// </summary>
    public class YLHstFrmProgress : Form
    {
        private ProgressBar progressBar;

        public YLHstFrmProgress(int min, int max)
        {
            progressBar = new ProgressBar();
            progressBar.Minimum = min;
            progressBar.Maximum = max;
            progressBar.Dock = DockStyle.Fill;
            Controls.Add(progressBar);
            Text = "正在导出...";
            ClientSize = new Size(360, 30);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            ControlBox = false;
            ShowInTaskbar = false;
        }

        public void SetProgressBarPos(int pos)
        {
            // ProgressBar.Value throws outside Minimum..Maximum, so pos is clamped first: with a
            // range of 0..10, 12 sets 10 and -1 sets 0.
            progressBar.Value = System.Math.Max(progressBar.Minimum, System.Math.Min(pos, progressBar.Maximum));
            progressBar.Refresh();
        }
    }
}
