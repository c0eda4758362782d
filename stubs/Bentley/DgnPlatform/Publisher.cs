// Stand-in for Bentley.DgnPlatform.Publisher of the design application (not available here): hands the application's
// view events to the registered view monitors.
using System.Collections.Generic;

namespace Bentley.DgnPlatform
{
    public class Publisher
    {
        private static readonly Publisher s_instance = new Publisher();
        private readonly List<IViewMonitor> m_listeners = new List<IViewMonitor>();

        public static Publisher Instance
        {
            get { return s_instance; }
        }

        public void AddListener(IViewMonitor listener)
        {
            m_listeners.Add(listener);
        }

        public void RemoveListener(IViewMonitor listener)
        {
            m_listeners.Remove(listener);
        }

        internal void ViewChangeJournalled(Viewport viewport, ViewChangeType changeType)
        {
            foreach (IViewMonitor listener in new List<IViewMonitor>(m_listeners))
                listener.OnViewChangeJournalled(viewport, changeType);
        }
    }
}
