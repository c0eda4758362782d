using EVNETO.Reactor;
using System;
using System.Collections.Generic;

namespace EVNETO.DBManager
{
    /// <summary>
    /// While alive, the page reactors that watch drawing changes for the work DB ignore events,
    /// so bulk edits made by the program itself are not recorded again. Dispose gives each
    /// reactor back the state it had.
    /// </summary>
    public class DBMonitorDisabler : IDisposable
    {
        private readonly List<KeyValuePair<DocumentReactor, bool>> _saved = new List<KeyValuePair<DocumentReactor, bool>>();

        public DBMonitorDisabler()
        {
            var manager = EVNETOPageObjectManager.Instance;
            if (manager == null) { return; }
            foreach (var reactor in manager.Reactors)
            {
                _saved.Add(new KeyValuePair<DocumentReactor, bool>(reactor, reactor.Enable));
                reactor.Enable = false;
            }
        }

        public void Dispose()
        {
            foreach (var pair in _saved)
            {
                pair.Key.Enable = pair.Value;
            }
            _saved.Clear();
        }
    }
}
