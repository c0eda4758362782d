/*
 * Holds the ordered vertices of one linework entity and keeps each vertex's Parent pointed at the
 * entity that owns the list. The typed Get, Put, indexer, First and Last cast the base list's
 * objects back to vertex entities. Put, Add, InsertAtCorrectStation and LoadFromStream all copy
 * the list's Parent onto the vertex they store, so Parent should be set before items go in.
 * SaveToStream and LoadFromStream share one format: a 4-byte count followed by each vertex's own
 * stream data.
 */
namespace NFFLinework
{
    [Borland.Delphi.TUnitNameAttribute("NFFLinework")]
    public class TNFFLineworkPolyLineVertexEntityList : Borland.Vcl.TObjectList
    {
        /// <summary>
        /// Backing field for Parent: the entity whose vertices these are, copied onto every vertex
        /// as it is stored.
        /// </summary>
        internal NFFLinework.TNFFLineworkEntity OwnerEntity;

        protected internal NFFLinework.TNFFLineworkPolyLineVertexEntity Get(int Index)
        {
            // The as cast yields null rather than throwing when the stored object is not a vertex
            // entity.
            NFFLinework.TNFFLineworkPolyLineVertexEntity entity = base.Get(Index) as NFFLinework.TNFFLineworkPolyLineVertexEntity;
            return entity;
        }

        protected internal void Put(int Index, [System.Runtime.InteropServices.In] NFFLinework.TNFFLineworkPolyLineVertexEntity Value)
        {
            base.Put(Index, (object)Value);
            // Null is accepted as a slot value, so the parent link is only set when a real vertex
            // is stored.
            if (Value != null)
            {
                Value.Parent = this.Parent;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public TNFFLineworkEntity Parent
        {
            get
            {
                NFFLinework.TNFFLineworkEntity entity = this.OwnerEntity;
                return entity;
            }

            set
            {
                this.OwnerEntity = value;
            }
        }

        [System.Runtime.CompilerServices.IndexerName("Items")]
        [System.ComponentModel.Browsable(false)]
        public NFFLinework.TNFFLineworkPolyLineVertexEntity this[int Index]
        {
            get
            {
                NFFLinework.TNFFLineworkPolyLineVertexEntity entity = this.Get(Index);
                return entity;
            }

            [param: System.Runtime.InteropServices.In]
            set
            {
                this.Put(Index, value);
            }
        }

        public int Add(NFFLinework.TNFFLineworkPolyLineVertexEntity AEntity)
        {
            int index = base.Add((object)AEntity);
            AEntity.Parent = this.Parent;
            return index;
        }

        public NFFLinework.TNFFLineworkPolyLineVertexEntity First()
        {
            NFFLinework.TNFFLineworkPolyLineVertexEntity entity = base.First() as NFFLinework.TNFFLineworkPolyLineVertexEntity;
            return entity;
        }

        public NFFLinework.TNFFLineworkPolyLineVertexEntity Last()
        {
            NFFLinework.TNFFLineworkPolyLineVertexEntity entity = base.Last() as NFFLinework.TNFFLineworkPolyLineVertexEntity;
            return entity;
        }

        public int InsertAtCorrectStation(NFFLinework.TNFFLineworkPolyLineVertexEntity AEntity)
        {
            // Scans for the first vertex whose d is strictly greater. With d values 0, 10 and 20,
            // a new vertex with d 10 goes in at index 2, after the equal one, so a list already
            // sorted by d stays sorted.
            for (int index = 0; index <= base.Count - 1; index++)
            {
                if (this[index].d > AEntity.d)
                {
                    base.Insert(index, (object)AEntity);
                    AEntity.Parent = this.Parent;
                    return index;
                }
            }
            // If no larger d is found, which includes an empty list, the vertex is appended and
            // Add sets its parent.
            return this.Add(AEntity);
        }

        public void SaveToStream(Borland.Vcl.TStream Stream)
        {
            int count = base.Count;
            // The count goes first so that LoadFromStream knows how many vertex records follow.
            Stream.Write(count, 4);
            for (int index = 0; index <= base.Count - 1; index++)
            {
                this[index].SaveToStream(Stream);
            }
        }

        public void LoadFromStream(Borland.Vcl.TStream Stream)
        {
            NFFLinework.TNFFLineworkPolyLineVertexEntity vertex;
            int count = default(int);
            int bytesRead = Stream.Read(ref count, 4);
            if (bytesRead < 4)
            {
                Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d errorKind = Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c;
                string message = "%d too few bytes read from stream";
                object[] args = new object[] {(object)(4 - bytesRead)};
                throw Borland.Vcl.EStreamError.CreateFmt(errorKind, message, args);
            }
            // Vertices are appended to whatever the list already holds. A count of zero or less
            // reads nothing further.
            for (int index = 1; index <= count; index++)
            {
                // Each vertex is built with this list's Parent before its own data is read from
                // the stream.
                vertex = new NFFLinework.TNFFLineworkPolyLineVertexEntity(this.Parent);
                vertex.LoadFromStream(Stream);
                this.Add(vertex);
            }
        }

        static TNFFLineworkPolyLineVertexEntityList()
        {
            // Forces the unit-level class constructor to run before this type is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NFFLinework.Units.NFFLinework).TypeHandle);
        }

        public TNFFLineworkPolyLineVertexEntityList()
        {
        }

        public TNFFLineworkPolyLineVertexEntityList(bool AOwnsObjects) : base(AOwnsObjects)
        {
        }
    }
}
