/*
 * Builds a borderless, screen-centred splash window in code, with a status label and a thin
 * progress bar docked at its bottom. Callers change the text, the text colour and the progress
 * through the three setters.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Rennotia.Laser.Framework.Utility
{
    /// <summary>
    /// 启动画面：无边框、屏幕居中，底部显示状态文字和进度条
    /// </summary>
    public class Frm_Splasher : Form
    {
        private readonly Label lbl_Tips = new Label();
        private readonly ProgressBar progressBar = new ProgressBar();

        public Frm_Splasher()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            lbl_Tips.Dock = DockStyle.Bottom;
            lbl_Tips.Height = 40;
            lbl_Tips.BackColor = Color.Transparent;
            progressBar.Dock = DockStyle.Bottom;
            progressBar.Height = 12;
            Controls.Add(lbl_Tips);
            // Docked controls added later sit nearer the edge, so the progress bar ends up below
            // the label.
            Controls.Add(progressBar);
        }

        public void SetCurrentTips(string tips)
        {
            lbl_Tips.Text = tips;
        }

        public void SetTextColor(Color color)
        {
            lbl_Tips.ForeColor = color;
        }

        public void SetProgress(int value)
        {
            // The value must lie within the bar's Minimum to Maximum range, 0 to 100 by default,
            // or ProgressBar throws.
            progressBar.Value = value;
        }
    }
}
