// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): walks the components a component owns.
using System.ComponentModel;

namespace Borland.Vcl
{
    public class TComponentEnumerator
    {
        private readonly Component[] items;
        private int index = -1;

        public TComponentEnumerator(Component[] items) { this.items = items; }

        public Component Current { get { return items[index]; } }

        public bool MoveNext() { return ++index < items.Length; }
    }
}
