/*
 * Keeps the in-memory list of monitored applications and, when constructed, rebuilds the
 * per-application XML files from the combined file. Lookups walk the list under a lock and compare
 * ApplicationId with ordinal ==.
 */
using System;
using System.Collections.Generic;
using Monitor.Util;

namespace Monitor
{
	// ローカルに持つ監視アプリケーション情報を管理
	public class MonitoredApplications
	{
		private List<MonitoredApplication> _items;
		private object lockObj = new object();

        public MonitoredApplications()
		{
			_items = new List<MonitoredApplication>();
            // Every *.xml path returned for the per-application folder is deleted first. A failure
            // on one file is ignored, so it does not stop construction.
            foreach (string file in FileUtil.FindFile(DirectoryPath.MonitoredApplication, "*.xml", false))
            {
                try { System.IO.File.Delete(file); }
                catch{}
            }
			// アプリケーション情報を保存する
			foreach (MonitoredApplication app in MonitoredApplication.Open() ?? new List<MonitoredApplication>())
			{
				_items.Add(app);
				// Save reports failure by returning false, which is ignored here.
				try { app.Save(); }
				catch { }
			}
		}

		public bool UpdateApplications()
		{
			return true;
		}

		public bool Exist(String monitoredApplicationId)
		{
			lock (lockObj)
			{
			    foreach (MonitoredApplication app in _items)
			    {
				    if (app.ApplicationId == monitoredApplicationId)
				    {
					    return true;
				    }
			    }
			    return false;
			}
		}

		// アプリケーション情報を取得する
		public List<MonitoredApplication> GetApplications()
		{
			lock (lockObj)
			{
				// Returns the internal list itself, not a copy. The lock is released on return, so
				// callers such as UpdateList enumerate it without the lock.
				return _items;
			}
		}

		// アプリケーションIDに合致したアプリケーション情報を取得する
		public MonitoredApplication Get(String monitoredApplicationId)
		{
			lock (lockObj)
			{
				// The first match wins if ids repeat, and null is returned when none matches.
				foreach (MonitoredApplication app in _items)
				{
					if (app.ApplicationId == monitoredApplicationId)
					{
						return app;
					}
				}
				return null;
			}
		}
	}
}
