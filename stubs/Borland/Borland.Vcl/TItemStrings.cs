// Stand-in for the Delphi for .NET runtime (Borland.Vcl, StdCtrls unit): the Items strings of a list or combo box, kept in the WinForms control's item collection.
using System.Collections;

namespace Borland.Vcl
{
    public class TItemStrings : TStrings
    {
        private readonly IList items;

        public TItemStrings(IList items) { this.items = items; }

        public override int Count { get { return items.Count; } }

        private sealed class Entry
        {
            public string Text;
            public object Data;
            public override string ToString() { return Text; }
        }

        private Entry At(int index)
        {
            if (index < 0 || index >= items.Count) throw new EStringListError(string.Format("List index out of bounds ({0})", index));
            Entry e = items[index] as Entry;
            if (e == null) items[index] = e = new Entry { Text = System.Convert.ToString(items[index]) };
            return e;
        }

        protected override string Get(int index) { return At(index).Text; }

        protected override void Put(int index, string s) { items[index] = new Entry { Text = s, Data = At(index).Data }; }

        protected override object GetObject(int index) { return At(index).Data; }

        protected override void PutObject(int index, object obj) { At(index).Data = obj; }

        public override void Insert(int index, string s) { items.Insert(index, new Entry { Text = s }); }

        public override void Delete(int index) { At(index); items.RemoveAt(index); }

        public override void Clear() { items.Clear(); }
    }
}
