// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Contnrs unit): the Pascal TObjectList, a TList that may free the objects it drops.
namespace Borland.Vcl
{
    public class TObjectList : TList
    {
        public TObjectList() : this(true) { }

        public TObjectList(bool ownsObjects) { OwnsObjects = ownsObjects; }

        public bool OwnsObjects { get; set; }

        public new object this[int index]
        {
            get { return Get(index); }
            set { Put(index, value); }
        }

        protected override void Notify(object ptr, TListNotification action)
        {
            if (OwnsObjects && action == TListNotification.lnDeleted)
                Borland.Delphi.TObjectHelper.Free(ptr);
            base.Notify(ptr, action);
        }

        public int IndexOfItem(object item) { return IndexOf(item); }

        public int FindInstanceOf(System.Type type, bool exact, int startAt)
        {
            for (int i = startAt; i < Count; i++)
            {
                object o = Get(i);
                if (o != null && (exact ? o.GetType() == type : type.IsInstanceOfType(o))) return i;
            }
            return -1;
        }
    

        /// <summary>The class reference of TObjectList.</summary>
        public class __nbc038c68219c841419d8eb42 : Borland.Delphi.ClassReference
        {
            public static __nbc038c68219c841419d8eb42 __nb235c1e93c71e7796b98d39c = new __nbc038c68219c841419d8eb42();

            public __nbc038c68219c841419d8eb42() { FInstanceTypeHandle = typeof(TObjectList).TypeHandle; }

            public virtual object CreateDefault() { return new TObjectList(); }
        }
    }
}
