/*
 * Runs a caller-supplied loop on a background thread and coordinates its shutdown through the
 * CanExit flag, which the loop must poll in order to return. IsRunning becomes true in Run and
 * false once the loop leaves, even when it leaves through an exception.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace Rennotia.Laser.Framework.Utility
{
    /// <summary>
    /// 后台循环任务：Run 在后台线程执行循环，Stop 请求退出并等待循环结束
    /// </summary>
    public class AutoTask
    {
        private Thread m_Thread;

        public bool IsRunning { get; private set; }

        public bool CanExit { get; private set; }

        public void Run(Action<AutoTask> action)
        {
            // Cleared before the thread starts, so a Stop from an earlier run does not end the new
            // loop at once.
            CanExit = false;
            IsRunning = true;
            m_Thread = new Thread(() =>
            {
                try
                {
                    action(this);
                }
                finally
                {
                    IsRunning = false;
                }
            });
            m_Thread.IsBackground = true;
            m_Thread.Start();
        }

        /// <summary>
        /// 在循环自身的线程中调用时只置退出标志；否则等待循环结束，UI 线程等待时继续处理窗口消息
        /// </summary>
        public void Stop()
        {
            CanExit = true;
            var thread = m_Thread;
            if (thread == null || thread == Thread.CurrentThread)
            {
                return;
            }
            bool uiThread = SynchronizationContext.Current is WindowsFormsSynchronizationContext;
            while (thread.IsAlive)
            {
                if (uiThread)
                {
                    // Pumping messages lets the loop finish even if it is waiting on the UI
                    // thread, for example through Control.Invoke.
                    Application.DoEvents();
                }
                Thread.Sleep(1);
            }
        }
    }
}
