// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): the Pascal TStringList, optionally sorted, with duplicates rules.
using System;
using System.Collections.Generic;

namespace Borland.Vcl
{
    public class TStringList : TStrings
    {
        private readonly List<string> strings = new List<string>();
        private readonly List<object> objects = new List<object>();
        private bool sorted;

        public TStringList() { }

        public TStringList(bool ownsObjects) { OwnsObjects = ownsObjects; }

        public bool OwnsObjects { get; set; }

        public TDuplicates Duplicates { get; set; }

        public event EventHandler OnChange;

        public bool Sorted
        {
            get { return sorted; }
            set
            {
                if (value && !sorted) { sorted = true; Sort(); }
                sorted = value;
            }
        }

        public override int Count { get { return strings.Count; } }

        /// <summary>
        /// Setting Capacity is ignored in this stub, whereas Delphi's TStringList reallocates its
        /// storage.
        /// </summary>
        public int Capacity { get { return strings.Capacity; } set { } }

        private void CheckIndex(int index)
        {
            if (index < 0 || index >= strings.Count)
                throw new EStringListError(string.Format("List index out of bounds ({0})", index));
        }

        protected override string Get(int index) { CheckIndex(index); return strings[index]; }

        protected override void Put(int index, string s)
        {
            if (sorted) throw new EStringListError("Operation not allowed on sorted list");
            CheckIndex(index);
            strings[index] = s;
            Changed();
        }

        protected override object GetObject(int index) { CheckIndex(index); return objects[index]; }

        protected override void PutObject(int index, object obj) { CheckIndex(index); objects[index] = obj; }

        public override int Add(string s)
        {
            return AddObject(s, null);
        }

        public override int AddObject(string s, object obj)
        {
            int index;
            if (!sorted) index = strings.Count;
            else if (Find(s, out index))
            {
                if (Duplicates == TDuplicates.dupIgnore) return index;
                if (Duplicates == TDuplicates.dupError) throw new EStringListError("String list does not allow duplicates");
            }
            strings.Insert(index, s);
            objects.Insert(index, obj);
            Changed();
            return index;
        }

        public override void Insert(int index, string s)
        {
            if (sorted) throw new EStringListError("Operation not allowed on sorted list");
            if (index < 0 || index > strings.Count) throw new EStringListError(string.Format("List index out of bounds ({0})", index));
            strings.Insert(index, s);
            objects.Insert(index, null);
            Changed();
        }

        public override void Delete(int index)
        {
            CheckIndex(index);
            object obj = objects[index];
            strings.RemoveAt(index);
            objects.RemoveAt(index);
            if (OwnsObjects && obj != null) Borland.Delphi.TObjectHelper.Free(obj);
            Changed();
        }

        public override void Clear()
        {
            if (OwnsObjects)
                foreach (object obj in objects)
                    if (obj != null) Borland.Delphi.TObjectHelper.Free(obj);
            strings.Clear();
            objects.Clear();
            Changed();
        }

        /// <summary>Binary search of a sorted list: true when found; Index is the match or the insertion point.</summary>
        public virtual bool Find(string s, out int index)
        {
            int lo = 0, hi = strings.Count - 1;
            bool found = false;
            while (lo <= hi)
            {
                int mid = (lo + hi) / 2;
                int c = CompareStrings(strings[mid], s);
                if (c < 0) lo = mid + 1;
                else
                {
                    hi = mid - 1;
                    if (c == 0)
                    {
                        found = true;
                        if (Duplicates != TDuplicates.dupAccept) lo = mid;
                    }
                }
            }
            index = lo;
            return found;
        }

        public override int IndexOf(string s)
        {
            if (!sorted) return base.IndexOf(s);
            int index;
            return Find(s, out index) ? index : -1;
        }

        /// <summary>
        /// Equal strings keep their relative order here; Delphi's quicksort does not guarantee
        /// that.
        /// </summary>
        public virtual void Sort()
        {
            CustomSort((list, a, b) => list.CompareStrings(list.strings[a], list.strings[b]));
        }

        public void CustomSort(Func<TStringList, int, int, int> compare)
        {
            int n = strings.Count;
            int[] order = new int[n];
            for (int i = 0; i < n; i++) order[i] = i;
            Array.Sort(order, (a, b) =>
            {
                int c = compare(this, a, b);
                return c != 0 ? c : a.CompareTo(b);
            });
            List<string> s2 = new List<string>(n);
            List<object> o2 = new List<object>(n);
            foreach (int i in order) { s2.Add(strings[i]); o2.Add(objects[i]); }
            strings.Clear(); strings.AddRange(s2);
            objects.Clear(); objects.AddRange(o2);
            Changed();
        }

        private int updateCount;

        public override void BeginUpdate() { updateCount++; }

        public override void EndUpdate()
        {
            if (--updateCount == 0) Changed();
        }

        protected virtual void Changed()
        {
            if (updateCount == 0 && OnChange != null) OnChange(this, EventArgs.Empty);
        }
    }
}
