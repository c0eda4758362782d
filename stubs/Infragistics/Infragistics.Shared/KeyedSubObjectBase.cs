// Stand-in for Infragistics.Shared.KeyedSubObjectBase of the Infragistics WinForms controls: the base of the sub-objects known
// by a key. The stand-in's keyed objects (toolbar tools) do not derive from it: a cast gives a view that reads the object's key.
using System;

namespace Infragistics.Shared
{
    public class KeyedSubObjectBase : SubObjectBase
    {
        private readonly Func<string> key;

        private KeyedSubObjectBase(Func<string> key) { this.key = key; }

        public string Key => key();

        public static explicit operator KeyedSubObjectBase(Infragistics.Win.UltraWinToolbars.ToolBase tool)
            => tool == null ? null : new KeyedSubObjectBase(() => tool.Key);
    }
}
