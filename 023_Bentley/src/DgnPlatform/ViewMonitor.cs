/*
 * Fans view events out to listeners: a lazily created singleton joins the publisher when its first
 * listener arrives, leaves when the last is removed, and forwards each open, close and journalled
 * change to every listener. The model monitor only collects listeners in a lazily created list.
 */
using System;
using System.Collections.Generic;
using Bentley.DgnPlatform;
namespace Bentley.DgnPlatform
{
	public class NativeDgnViewMonitor : IViewMonitor
		{
			static NativeDgnViewMonitor s_instance;
			List<IDgnViewMonitor> m_viewMonitors = null;
			public static NativeDgnViewMonitor Get ()
        {
        if (null == s_instance)
			    {
				    s_instance = new NativeDgnViewMonitor();
			    }
        return s_instance;
        }

			private List<IDgnViewMonitor> ViewMonitors
				{
				get 
					{
					if (null == m_viewMonitors)
						m_viewMonitors = new List<IDgnViewMonitor> ();
					return m_viewMonitors;
					}
				}

			public void AddListener (IDgnViewMonitor listener)
				{
				// Only an empty list triggers registration, so the monitor joins the publisher
				// once however many listeners are added.
				if (0 == ViewMonitors.Count)
					Publisher.Instance.AddListener (this);
				ViewMonitors.Add (listener);
				}

			public void RemoveListener (IDgnViewMonitor listener)
				{
				ViewMonitors.Remove (listener);
				// Removing an absent listener from an empty list still unregisters the monitor.
				if (0 == ViewMonitors.Count)
					Publisher.Instance.RemoveListener (this);
				}

			public void OnViewChangeJournalled (Viewport viewport, DgnPlatform.ViewChangeType changeType)
				{
				// Looping over a copy lets a listener add or remove listeners during its callback
				// without breaking the loop.
				foreach (IDgnViewMonitor listener in new List <IDgnViewMonitor>(ViewMonitors))
					{
					listener.OnViewChangeJournalled (viewport, changeType);
					}
				}

			public void OnViewOpen (Viewport viewport)
				{
				foreach (IDgnViewMonitor listener in new List <IDgnViewMonitor>(ViewMonitors))
					{
					listener.OnViewOpen (viewport);
					}
				}

			public void OnViewClose (Viewport viewport)
				{
				foreach (IDgnViewMonitor listener in new List <IDgnViewMonitor>(ViewMonitors))
					{
					listener.OnViewClose (viewport);
					}
				}
		}
	}

namespace Bentley.DgnPlatform
{
	public class NativeDgnModelMonitor 
	{
    List<IDgnModelMonitor> m_modelMonitors = null;

    private List<IDgnModelMonitor> ModelMonitors
			{
			get 
				{
				if (null == m_modelMonitors)
					m_modelMonitors = new List<IDgnModelMonitor> ();
				return m_modelMonitors;
				}
			}

		public  void AddListener (IDgnModelMonitor listener)
			{
			ModelMonitors.Add (listener);
			}
	}
}
