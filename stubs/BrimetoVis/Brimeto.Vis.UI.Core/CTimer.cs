// Stand-in for the host's Vis SDK: a timer that calls back on the dispatcher of the thread that started it.
using System;
using System.Windows.Threading;

namespace Brimeto.Vis.UI.Core
{
    public class CTimer
    {
        private DispatcherTimer m_oTimer;

        public void Start(Action<object> oCallback, object oState, int nDueTime, int nPeriod)
        {
            Stop();
            m_oTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(Math.Max(1, nPeriod)) };
            m_oTimer.Tick += (s, e) => oCallback(oState);
            m_oTimer.Start();
        }

        public void Stop()
        {
            m_oTimer?.Stop();
            m_oTimer = null;
        }
    }
}
