// Stand-in for the host's registered command list (Brimeto.Vce.UI.UIManager): enumerated, it gives the keys; indexed by a
// key, the command registered under it (null when none is), handed on as dynamic like CommandProcessor.CreateCommand.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Brimeto.Vce.UI.UIManager
{
    public class CommandCollection : IEnumerable<string>
    {
        private readonly List<string> keys;
        private readonly Func<string, object> create;

        public CommandCollection(List<string> keys, Func<string, object> create)
        {
            this.keys = keys;
            this.create = create;
        }

        public dynamic this[string key] => create(key);

        public IEnumerator<string> GetEnumerator() => keys.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
