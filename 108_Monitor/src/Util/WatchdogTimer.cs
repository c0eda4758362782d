/*
 * Runs a given action repeatedly at a fixed millisecond interval using System.Timers.Timer until
 * it is stopped. The constructor only sets up the timer; nothing fires until Start is called.
 */
using System;
using System.Timers;

namespace Monitor.Util
{
    /// <summary>
    /// ウォッチドッグタイマ
    /// </summary>
    public class WatchdogTimer
    {
        private Action _act;
        private Timer _tm;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="interval">間隔（ミリ秒）</param>
        /// <param name="act">タイマ時実行アクション</param>
        public WatchdogTimer(int interval, Action act)
        {
            this._act = act;
            this._tm = new Timer(interval);
            this._tm.Elapsed += TmOnElapsed;
        }

        /// <summary>
        /// ウォッチドッグタイマ開始
        /// </summary>
        public void Start()
        {
            this._tm.Start();
        }

        /// <summary>
        /// ウォッチドッグタイマ 停止
        /// </summary>
        public void Stop()
        {
            this._tm.Stop();
        }

        private void TmOnElapsed(object sender, ElapsedEventArgs e)
        {
            // Elapsed fires on a thread-pool thread and repeats by default. The action must
            // therefore cope with running off the caller's thread, and it can overlap itself if it
            // runs longer than the interval.
            this._act.Invoke();
        }
    }
}
