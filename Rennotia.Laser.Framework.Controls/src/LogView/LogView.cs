/*
 * Info and Error pass a level tag to AddLine. AddLine reposts itself to the control's UI thread
 * when needed, then appends one line to the docked list box and scrolls to it.
 */
using System;
using System.Windows.Forms;

namespace Rennotia.Laser.Framework.Controls.LogView
{
    /// <summary>
    /// 日志窗口：每条日志带时间和级别，可从任意线程调用
    /// </summary>
    public class LogView : UserControl
    {
        private readonly ListBox listBox = new ListBox();

        public bool Filter_Debug { get; set; }
        public bool Filter_Error { get; set; }
        public bool Filter_Fatal { get; set; }
        public bool Filter_Info { get; set; }
        public bool Filter_Warn { get; set; }
        public bool FullTitle { get; set; }
        public bool ShowHistoricalData { get; set; }
        public string SubDir { get; set; } = "";

        public LogView()
        {
            listBox.Dock = DockStyle.Fill;
            listBox.HorizontalScrollbar = true;
            Controls.Add(listBox);
        }

        public void Info(string msg)
        {
            AddLine("INFO", msg);
        }

        public void Error(string msg)
        {
            AddLine("ERROR", msg);
        }

        private void AddLine(string level, string msg)
        {
            if (InvokeRequired)
            {
                // BeginInvoke queues the call and returns at once, so a worker thread never blocks
                // here. DateTime.Now is read only when the queued call runs, so the time shown can
                // trail the original call.
                BeginInvoke(new Action(() => AddLine(level, msg)));
                return;
            }
            listBox.Items.Add($"{DateTime.Now:HH:mm:ss.fff} [{level}] {msg}");
            // Setting TopIndex to the last index scrolls the newest line into view; with three
            // items it becomes 2.
            listBox.TopIndex = listBox.Items.Count - 1;
        }
    }
}
