// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Menus unit): a menu item with its sub-items and group index.
using System.Collections.Generic;

namespace Borland.Vcl
{
    public class TMenuItem
    {
        private readonly List<TMenuItem> items = new List<TMenuItem>();

        public string Caption { get; set; }

        public byte GroupIndex { get; set; }

        public TMenuItem Parent { get; private set; }

        public int Count { get { return items.Count; } }

        public TMenuItem get_Items(int index) { return items[index]; }

        public void Add(TMenuItem item) { Insert(items.Count, item); }

        public void Insert(int index, TMenuItem item)
        {
            if (item.Parent != null) item.Parent.Remove(item);
            items.Insert(index, item);
            item.Parent = this;
        }

        public void Remove(TMenuItem item)
        {
            if (items.Remove(item)) item.Parent = null;
        }

        public int IndexOf(TMenuItem item) { return items.IndexOf(item); }
    }
}
