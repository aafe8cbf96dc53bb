/*
 * Raises Timeout when FeedDog is not called within the timeout window. Start runs a watch thread
 * that waits on a manual-reset event, resets it after each feed and waits again. If a wait
 * expires, Timeout fires once per Start and the loop ends. Stop clears the running flag, sets the
 * event and joins that thread.
 */
using System;

namespace Rennotia.Laser.Framework.Controls.Login
{
    public class WatchDog
    {
        private int _timeoutMilliseconds; // 超时时间（毫秒）
        private System.Threading.Thread _watchThread; // 监视线程
        private bool _running; // 监视是否正在运行
        private System.Threading.ManualResetEvent _resetEvent; // 手动重置事件对象

        // 超时事件
        public event EventHandler Timeout;

        public WatchDog(int timeoutMilliseconds)
        {
            _timeoutMilliseconds = timeoutMilliseconds;
            _running = false;
            _resetEvent = new System.Threading.ManualResetEvent(false);
        }

        public void Start()
        {
            _running = true;
            _watchThread = new System.Threading.Thread(Watch);
            _watchThread.Start();
        }

        public void Stop()
        {
            // Setting the event wakes a pending WaitOne as a feed would, so the loop sees _running
            // false and ends without raising Timeout.
            _running = false;
            _resetEvent.Set();
            if (_watchThread != null && _watchThread.IsAlive)
            {
                _watchThread.Join();
            }
        }

        public void FeedDog()
        {
            _resetEvent.Set();
        }

        private void Watch()
        {
            while (_running)
            {
                System.Threading.Thread.Sleep(10);
                // A feed made during the 10 ms sleep still counts, because the event stays set
                // until Reset. With 5000, five seconds without a feed ends the wait false.
                if (!_resetEvent.WaitOne(_timeoutMilliseconds))
                {
                    OnTimeout(EventArgs.Empty);
                    break;
                }
                // Without this reset, WaitOne would return at once on every later pass and never
                // time out.
                _resetEvent.Reset(); // 重置事件，准备下一次等待
            }
        }
        protected virtual void OnTimeout(EventArgs e)
        {
            // Handlers run on the watch thread, not on the caller's.
            Timeout?.Invoke(this, e); // 触发超时事件
        }
    }
}
