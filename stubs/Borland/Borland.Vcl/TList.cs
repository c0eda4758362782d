// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): the Pascal TList, an indexed list of objects with notifications.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Borland.Vcl
{
    public class TList : TListCore, IEnumerable
    {
        private readonly List<object> items = new List<object>();

        protected override int GetCount() { return items.Count; }

        public TList() { }

        public int Count
        {
            get { return items.Count; }
            // A negative count empties the list in this stub; Delphi raises EListError instead.
            set
            {
                while (items.Count > value) Delete(items.Count - 1);
                while (items.Count < value) items.Add(null);
            }
        }

        public int Capacity
        {
            get { return items.Capacity; }
            // A capacity below Count is silently ignored here; Delphi raises EListError.
            set { if (value >= items.Count) items.Capacity = value; }
        }

        public object this[int index]
        {
            get { return Get(index); }
            set { Put(index, value); }
        }

        public object get_Items(int index) { return Get(index); }

        public void set_Items(int index, object item) { Put(index, item); }

        protected void CheckIndex(int index)
        {
            if (index < 0 || index >= items.Count)
                throw new EListError(string.Format("List index out of bounds ({0})", index));
        }

        protected internal virtual object Get(int index)
        {
            CheckIndex(index);
            return items[index];
        }

        protected internal virtual void Put(int index, object item)
        {
            CheckIndex(index);
            object old = items[index];
            if (ReferenceEquals(old, item)) return;
            items[index] = item;
            if (old != null) Notify(old, TListNotification.lnDeleted);
            if (item != null) Notify(item, TListNotification.lnAdded);
        }

        protected virtual void Notify(object ptr, TListNotification action) { }

        public int Add(object item)
        {
            items.Add(item);
            if (item != null) Notify(item, TListNotification.lnAdded);
            return items.Count - 1;
        }

        public void Insert(int index, object item)
        {
            if (index < 0 || index > items.Count)
                throw new EListError(string.Format("List index out of bounds ({0})", index));
            items.Insert(index, item);
            if (item != null) Notify(item, TListNotification.lnAdded);
        }

        public void Delete(int index)
        {
            CheckIndex(index);
            object item = items[index];
            items.RemoveAt(index);
            if (item != null) Notify(item, TListNotification.lnDeleted);
        }

        public int Remove(object item)
        {
            int index = IndexOf(item);
            if (index >= 0) Delete(index);
            return index;
        }

        public object Extract(object item)
        {
            int index = IndexOf(item);
            if (index < 0) return null;
            items.RemoveAt(index);
            Notify(item, TListNotification.lnExtracted);
            return item;
        }

        public int IndexOf(object item)
        {
            for (int i = 0; i < items.Count; i++)
                if (ReferenceEquals(items[i], item) || (items[i] != null && items[i].Equals(item) && items[i].GetType().IsValueType))
                    return i;
            return -1;
        }

        public virtual void Clear()
        {
            for (int i = items.Count - 1; i >= 0; i--) Delete(i);
            items.Clear();
        }

        public object First() { return Get(0); }

        public object Last() { return Get(items.Count - 1); }

        public void Exchange(int index1, int index2)
        {
            CheckIndex(index1);
            CheckIndex(index2);
            object t = items[index1];
            items[index1] = items[index2];
            items[index2] = t;
        }

        public void Move(int curIndex, int newIndex)
        {
            if (curIndex == newIndex) return;
            CheckIndex(curIndex);
            CheckIndex(newIndex);
            object item = items[curIndex];
            items.RemoveAt(curIndex);
            items.Insert(newIndex, item);
        }

        public void Pack()
        {
            items.RemoveAll(x => x == null);
        }

        public TList Expand() { return this; }

        public void Sort(TListSortCompare compare)
        {
            // a stable merge sort keeps the order of equal items
            object[] sorted = items.ToArray();
            // Delphi's TList.Sort is a quicksort, so only this stub keeps equal items in their
            // order.
            MergeSort(sorted, new object[sorted.Length], 0, sorted.Length, compare);
            items.Clear();
            items.AddRange(sorted);
        }

        private static void MergeSort(object[] a, object[] tmp, int lo, int hi, TListSortCompare compare)
        {
            if (hi - lo < 2) return;
            int mid = (lo + hi) / 2;
            MergeSort(a, tmp, lo, mid, compare);
            MergeSort(a, tmp, mid, hi, compare);
            int i = lo, j = mid, k = lo;
            while (i < mid && j < hi) tmp[k++] = compare(a[j], a[i]) < 0 ? a[j++] : a[i++];
            while (i < mid) tmp[k++] = a[i++];
            while (j < hi) tmp[k++] = a[j++];
            Array.Copy(tmp, lo, a, lo, hi - lo);
        }

        public void Assign(TList source)
        {
            Clear();
            for (int i = 0; i < source.Count; i++) Add(source[i]);
        }

        /// <summary>Combines ListA (and ListB, when given, in place of this list's items) into this list by Op.</summary>
        public void Assign(TList listA, TListAssignOp op, TList listB)
        {
            TList source = listA;
            if (listB != null)
            {
                Assign(listA);
                source = listB;
            }
            switch (op)
            {
                case TListAssignOp.laCopy:
                    Assign(source);
                    break;
                case TListAssignOp.laAnd:
                    for (int i = Count - 1; i >= 0; i--) if (source.IndexOf(this[i]) < 0) Delete(i);
                    break;
                case TListAssignOp.laOr:
                    for (int i = 0; i < source.Count; i++) if (IndexOf(source[i]) < 0) Add(source[i]);
                    break;
                case TListAssignOp.laXor:
                    {
                        TList temp = new TList();
                        for (int i = 0; i < source.Count; i++) if (IndexOf(source[i]) < 0) temp.Add(source[i]);
                        for (int i = Count - 1; i >= 0; i--) if (source.IndexOf(this[i]) >= 0) Delete(i);
                        for (int i = 0; i < temp.Count; i++) Add(temp[i]);
                        break;
                    }
                case TListAssignOp.laSrcUnique:
                    {
                        TList temp = new TList();
                        for (int i = 0; i < source.Count; i++) if (IndexOf(source[i]) < 0) temp.Add(source[i]);
                        Assign(temp);
                        break;
                    }
                case TListAssignOp.laDestUnique:
                    for (int i = Count - 1; i >= 0; i--) if (source.IndexOf(this[i]) >= 0) Delete(i);
                    break;
            }
        }

        /// <summary>The Pascal destructor: empties the list, so an owning list frees its items.</summary>
        public virtual void Destroy() { Clear(); }

        public void Free() { Destroy(); }

        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }
}
