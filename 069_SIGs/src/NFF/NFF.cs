/*
 * Reads and writes the surface files held in the cells of an NFF grid. A list of surface files
 * saves each member under a per-cell stream name and dumps them as indented text. Each surface
 * file reads a header, a vertex block, an edge block and a triangle block into a TIN model, and
 * rebuilds each triangle from its edge references in counter-clockwise order. The abstract base
 * sends saving and loading either to a named stream in compound storage or to a region of the
 * owner's single shared file stream. It records each region's offset and length in the owning
 * file's stream list and reaches that file through a grid owner or directly.
 */
using System;
using System.Linq;
using Borland.Vcl;
using Borland.Delphi;
using System.ComponentModel;
using System.Runtime;
using System.Runtime.InteropServices;

namespace NFF
{
    /// <summary>
    /// Typed list of the surface files of one grid cell, kept in the order they are saved and
    /// dumped.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("NFF")]
    public class TNFFGridSurfaceFileList : Borland.Vcl.TObjectList
    {
        /// <summary>
        /// Items that are not TNFFGridSurfaceFile come back as null because of the as cast.
        /// </summary>
        protected internal TNFFGridSurfaceFile Get(int Index)
        {
            TNFFGridSurfaceFile Result = base.Get(Index) as TNFFGridSurfaceFile;
            return Result;
        }
        
        protected internal void Put(int Index, [In] TNFFGridSurfaceFile Value)
        {
            base.Put(Index, Value);
        }
        
        /// <summary>
        /// Each surface builds its own stream name here, and the base save writes nothing for a
        /// surface without triangles.
        /// </summary>
        protected internal void SaveToCompoundDoc(string StreamName, int GridIndexX, int GridIndexY, int OriginX, int OriginY, NFFTypes.TNFFFileVersion NFFFileVersion)
        {
            int I;
            int stop15;
            I = 0;
            stop15 = base.Count - 1;
            if (I <= stop15)
                for (;;)
                {
                    // From nffv40 on, each surface gets its own sub-path keyed by its list
                    // position, and older versions put all surfaces directly under StreamName. For
                    // StreamName Grid, I=2, cell 3,7 and surface index 26 this gives
                    // Grid\Surface-2\3x7x1A.TSF. The base save keeps only the last part,
                    // 3x7x1A.TSF, as the stream name.
                    this[I].SaveToCompoundDoc(((NFFFileVersion >= NFFTypes.TNFFFileVersion.nffv40) ? Borland.Vcl.Units.SysUtils.Format("%s\\Surface-%d", new object[] { StreamName, I }) : StreamName) + @"\" + this[I].GridCellFileName(GridIndexX, GridIndexY), OriginX, OriginY);
                    if (I == stop15)
                        break;
                    I++;
                }
        }
        
        [System.ComponentModel.Browsable(false)]
        [System.Runtime.CompilerServices.IndexerName("Items")]
        public TNFFGridSurfaceFile this[int Index]
        { get { return Get(Index);} [param: In] set { Put(Index, value);} }
        
        public new TNFFGridSurfaceFile Last()
        {
            TNFFGridSurfaceFile Result = base.Last() as TNFFGridSurfaceFile;
            return Result;
        }
        
        public void DumpToText(NFFTypes.TTextDumpStream Stream, [In] int OriginX, [In] int OriginY)
        {
            int I;
            int stop8;
            // The header line carries the class name and the number of surfaces, and the children
            // are written one indent level deeper.
            Stream.WriteLine(Borland.Vcl.Units.SysUtils.Format("%s; #=%d", new object[] { Borland.Delphi.TObjectHelper.ClassName(Borland.Delphi.TObjectHelper.ClassType(this)), base.Count }), false);
            Stream.Indent();
            try {
                I = 0;
                stop8 = base.Count - 1;
                if (I <= stop8)
                    for (;;)
                    {
                        this[I].DumpToText(Stream, OriginX, OriginY);
                        if (I == stop8)
                            break;
                        I++;
                    }
            } finally {
                // Unindent sits in finally, so the indent level is restored even if a child dump
                // raises.
                Stream.Unindent();
            }
        }
        
        public TNFFGridSurfaceFileList()
        {
        }
        
        /// <summary>
        /// When AOwnsObjects is true, the list frees its surfaces on removal or destruction, as
        /// TObjectList does.
        /// </summary>
        public TNFFGridSurfaceFileList(bool AOwnsObjects)
            : base(AOwnsObjects)
        {
        }
    }
}
namespace NFF
{
    [Borland.Delphi.TUnitNameAttribute("NFF")]
    public partial class TNFFGridSurfaceFile : TNFFGridFile
    {
        /// <summary>
        /// LoadFromStream fills this model with vertices and triangles. The constructor creates it
        /// and Dispose frees it.
        /// </summary>
        internal global::TTM.TBrimetoTINModel tinModel;
        internal int surfaceIndex;
        /// <summary>
        /// GridCellFileName(x, y) sets this value and DumpToText prints it. It stays empty until
        /// that call.
        /// </summary>
        internal string cellFileName;
        /// <summary>
        /// The list holds references only. OwnsObjects is false, so freeing it does not free the
        /// triangles added through AddTriangle.
        /// </summary>
        internal Borland.Vcl.TObjectList triangles;
        
        /// <summary>
        /// Reads NVertices vertices, then NEdges edges, then NTriangles triangles, in that order
        /// after the header. The counts in the header alone decide how much is read.
        /// </summary>
        protected internal override void LoadFromStream(Borland.Vcl.TStream Stream, int StreamEnd)
        {
            NFFTypes.TNFFSurfaceGridFileHeader Header = default(NFFTypes.TNFFSurfaceGridFileHeader);
            int I;
            int K;
            NFFTypes.TNFFSurfaceVertex SurfaceVertex = default(NFFTypes.TNFFSurfaceVertex);
            NFFTypes.TNFFSurfaceTriangle SurfaceTriangle = default(NFFTypes.TNFFSurfaceTriangle);
            NFFTypes.TNFFSurfaceEdge[] Edges = default(NFFTypes.TNFFSurfaceEdge[]);
            int V1;
            int V2;
            int V3;
            TriCalcs.TXYZ LinkXYZ;
            byte[] HeaderBytes;
            Header.__Initialize__();
            SurfaceTriangle.__Initialize__();
            // The header is read as raw bytes of its marshalled size and then converted to the
            // struct, so the stream layout must match the struct layout byte for byte.
            HeaderBytes = new byte[Marshal.SizeOf(Header)];
            Stream.ReadBuffer(HeaderBytes, Marshal.SizeOf(Header));
            Header = (NFFTypes.TNFFSurfaceGridFileHeader)Borland.Vcl.Units.WinUtils.BytesToStructure(HeaderBytes, typeof(NFFTypes.TNFFSurfaceGridFileHeader));
            // SeIt is applied to the header before any of its fields are used.
            Header.SeIt();
            // A wrong magic number stops the load through Abort, which raises the silent EAbort,
            // before anything is added to the model.
            if (NFFTypes.Units.NFFTypes.MagicNumberToANSIString(Header.MajicNumber).ToString() != NFFTypes.Units.NFFTypes.kNFFSurfaceFileMajicNumber.ToString())
                Borland.Vcl.Units.SysUtils.Abort();
            surfaceIndex = Header.SurfaceID;
            int stop17;
            // The edge array length is NEdges, capped by the number of bytes left in the stream
            // and floored at zero.
            Edges = new NFFTypes.TNFFSurfaceEdge[(int)System.Math.Max(0L, System.Math.Min((long)Header.NEdges, Stream.Size - Stream.Position))];
            try
            {
                // The loop counter only counts. Vertices are appended in file order, and edges
                // later refer to them by position in TTM.Vertices, so the two orders match when
                // the model starts empty.
                I = 1;
                stop17 = Header.NVertices;
                if (I <= stop17)
                    for (;;)
                    {
                        SurfaceVertex.LoadFromStream(Stream);
                        // X and Y are stored relative to Header.Origin and are shifted back here.
                        // Z is stored as an integer ordinate and converted to a real one.
                        this.TTM.Vertices.Add(new global::TTM.TTTMVertex(SurfaceVertex.X + Header.Origin.X, SurfaceVertex.Y + Header.Origin.Y, NFFUtils.Units.NFFUtils.ConvertIntegerOrdinateToRealOrdinate(SurfaceVertex.Z)));
                        if (I == stop17)
                            break;
                        I++;
                    }
                I = 0;
                int stop18;
                stop18 = Header.NEdges - 1;
                if (I <= stop18)
                    for (;;)
                    {
                        // Edges live only in this local array, and triangles refer to them by
                        // index into it.
                        Edges[I].LoadFromStream(Stream);
                        if (I == stop18)
                            break;
                        I++;
                    }
                I = 1;
                int stop19;
                stop19 = Header.NTriangles;
                if (I <= stop19)
                    for (;;)
                    {
                        SurfaceTriangle.LoadFromStream(Stream);
                        /*
                         *   Edge 1 is composed of vertices 1 and 2; there are six combinations
                         *   used to represent the vertices and edges of a triangular facet
                         *   because while an edge is defined by two vertices, those two
                         *   vertices are interchangeable for specifying an edge. Thefrefore,
                         *   2^3 possible combinations have to be accommodated. The following
                         *   code re-orders the triangle to ensure a counter clock-wise traversal
                         *   of the facet vertices as edges are specified.
                         */
                        V1 = Edges[(int)(SurfaceTriangle.Edge[0])].StartVertex;
                        V2 = Edges[(int)(SurfaceTriangle.Edge[0])].EndVertex;
                        // V1 and V2 come from the first edge. V3 is the end of the second edge,
                        // unless that end repeats V1 or V2, in which case its start is used. For
                        // edges (4,7) and (7,9), V3 is 9. For edges (4,7) and (9,4), the end 4
                        // repeats V1, so V3 becomes 9.
                        V3 = Edges[(int)(SurfaceTriangle.Edge[1])].EndVertex;
                        if ((V3 == V1) || (V3 == V2))
                            V3 = Edges[(int)(SurfaceTriangle.Edge[1])].StartVertex;
                        // The cross product uses only X and Y with Z set to 0, so the winding is
                        // judged in plan and elevation never affects it.
                        LinkXYZ = TriCalcs.Units.TriCalcs.CrossProduct(TriCalcs.Units.TriCalcs.XYZ(this.TTM.Vertices[V1].X,this.TTM.Vertices[V1].Y,0),
                                TriCalcs.Units.TriCalcs.XYZ(this.TTM.Vertices[V2].X,this.TTM.Vertices[V2].Y,0), 
                                TriCalcs.Units.TriCalcs.XYZ(this.TTM.Vertices[V3].X,this.TTM.Vertices[V3].Y,0));
                        // Following the comment above, a negative Z marks clockwise corners, and
                        // swapping V2 and V3 reverses them. A zero Z, from collinear corners, is
                        // kept as read.
                        if (LinkXYZ.Z < 0)
                        {
                            K = V2;
                            V2 = V3;
                            V3 = K;
                        }
                        this.TTM.Triangles.AddTriangle(this.TTM.Vertices[V1],this.TTM.Vertices[V2],this.TTM.Vertices[V3]);
                        if (I == stop19)
                            break;
                        I++;
                    }
                // Neighbour links are built once, after every triangle has been added.
                this.TTM.BuildTriangleLinks();
            } catch (Borland.Delphi.EAssertionFailed)
            {
                throw;
            } catch (System.Exception)
            {
                throw;
            }
        }
        
        protected internal override void DumpToText(NFFTypes.TTextDumpStream Stream, [In] int OriginX, [In] int OriginY)
        {
            // cellFileName is empty here unless GridCellFileName(x, y) was called earlier. OriginX
            // and OriginY are not used by this dump.
            Stream.WriteLine(Borland.Vcl.Units.SysUtils.Format("%s %s", new object[] { Borland.Delphi.TObjectHelper.ClassName(Borland.Delphi.TObjectHelper.ClassType(this)), cellFileName }), false);
            Stream.Indent();
            try {
                Stream.WriteLine(Borland.Vcl.Units.SysUtils.Format("ModelName=%s; CoordRes=%f; ElevRes=%f", new object[] { TTM.ModelName, TTM.CoordinateResolution, TTM.ElevationResolution }), false);
                Stream.WriteLine(Borland.Vcl.Units.SysUtils.Format("#StartPoints=%d; #Edge=%d; #Triangles=%d; #Vertices=%d", new object[] { TTM.StartPoints.Count, TTM.Edges.Count, TTM.Triangles.Count, TTM.Vertices.Count }), false);
            } finally {
                Stream.Unindent();
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public global::TTM.TBrimetoTINModel TTM
        { get { return tinModel;} }
        
        [System.ComponentModel.Browsable(false)]
        public int SurfaceIndex
        { get { return surfaceIndex;} set { surfaceIndex = value;} }
        
        [System.ComponentModel.Browsable(false)]
        public Borland.Vcl.TObjectList TriangleList
        { get { return triangles;} }
        
        /// <summary>
        /// Capacity 100 only preallocates the triangle list and does not limit it.
        /// </summary>
        public TNFFGridSurfaceFile(TNFFGrid AOwner)
            : base(AOwner)
        {
            tinModel = new global::TTM.TBrimetoTINModel();
            triangles = new Borland.Vcl.TObjectList();
            triangles.OwnsObjects = false;
            triangles.Capacity = 100;
            surfaceIndex = 0;
            cellFileName = "";
        }
        
        /// <summary>
        /// Runs the owner-only constructor, then replaces its default surface index of 0.
        /// </summary>
        public TNFFGridSurfaceFile(TNFFGrid AOwner, int ASurfaceIndex)
            : this(AOwner)
        {
            surfaceIndex = ASurfaceIndex;
        }
        
        /// <summary>
        /// Frees the model and the triangle list before the base. The Disposed_ flag turns later
        /// calls into no-ops.
        /// </summary>
        public override void Dispose()
        {
            if (!Disposed_)
            {
                tinModel.Free();
                triangles.Free();
                base.Dispose();
                Disposed_ = true;
            }
        }
        
        /// <summary>
        /// Tests whether segment P lies along segment Q. After putting the shorter segment in P, it
        /// projects both ends of P with LineClosestPoint. It returns true when at least one end's X
        /// lies in [0, length of Q] and both Y values are within 1e-9 of zero.
        /// </summary>
        private static bool LineSegsIntersect(double px1, double py1, double px2, double py2, double qx1, double qy1, double qx2, double qy2)
        {
            double t;
            double tx;
            double ty;
            double PQD;
            double ua = 0;
            double ub = 0;
            double X1 = 0;
            double Y1 = 0;
            double X2 = 0;
            double Y2 = 0;
            // If P is longer than Q, the two segments trade coordinates, so afterwards P is never
            // the longer one.
            if (GeometryUtils.Units.GeometryUtils.Distance(px1, py1, px2, py2) > GeometryUtils.Units.GeometryUtils.Distance(qx1, qy1, qx2, qy2))
            {
                /* ensure points are labelled in order of size from low to high extents */
                t = px1;
                px1 = qx1;
                qx1 = t;
                tx = py1;
                py1 = qy1;
                qy1 = tx;
                ty = px2;
                px2 = qx2;
                qx2 = ty;
                t = py2;
                py2 = qy2;
                qy2 = t;
            }
            // PQD is the length of Q after any swap and is the upper bound of the X range test.
            PQD = GeometryUtils.Units.GeometryUtils.Distance(qx1, qy1, qx2, qy2);
            GeometryUtils.Units.GeometryUtils.LineClosestPoint(px1, py1, qx1, qy1, qx2, qy2, ref ua, ref ub, ref X1, ref Y1);
            GeometryUtils.Units.GeometryUtils.LineClosestPoint(px2, py2, qx1, qy1, qx2, qy2, ref ua, ref ub, ref X2, ref Y2);
            return (Borland.Vcl.Units.Math.InRange(X1, 0.0, PQD) || Borland.Vcl.Units.Math.InRange(X2, 0.0, PQD)) && System.Math.Abs(Y1) <= 1e-09 && System.Math.Abs(Y2) <= 1e-09;
        }
        
        /// <summary>
        /// Orders the triangle's three edge slots by the sum of their endpoint X values, with the Y
        /// sum breaking ties. Each sum is twice the edge midpoint. Example with X sums 10, 4, 7:
        /// slots 1 and 2 swap to give 4, 10, 7; slot 1 against slot 3 stays; then slots 2 and 3
        /// swap to give 4, 7, 10.
        /// </summary>
        private static void SortTriangleOnLargestExtentOrdinates([In] TNFFGridSurfaceFile Surface, ref TriangleBuffer Data)
        {
            CoordinatePair Sums = new CoordinatePair();
            int I;
            int J;
            Sums.Xs = new double[3];
            Sums.Ys = new double[3];
            for (I = 1; I <= 3; I++)
            {
                // Sums are read from Data.Edges, which must hold three vertex pairs before the
                // call; Initialize provides that array.
                Sums.Xs[I - 1] = Surface.TTM.Vertices[Data.Edges[I - 1].StartVertex].X + Surface.TTM.Vertices[Data.Edges[I - 1].EndVertex].X;
                Sums.Ys[I - 1] = Surface.TTM.Vertices[Data.Edges[I - 1].StartVertex].Y + Surface.TTM.Vertices[Data.Edges[I - 1].EndVertex].Y;
            }
            for (I = 1; I <= 3; I++)
                for (J = I + 1; J <= 3; J++)
                {
                    if (Sums.Xs[I - 1] > Sums.Xs[J - 1])
                        SwapCoords(ref Data, ref Sums, I, J);
                    else if (Sums.Xs[I - 1] == Sums.Xs[J - 1] && Sums.Ys[I - 1] > Sums.Ys[J - 1])
                        SwapCoords(ref Data, ref Sums, I, J);
                }
        }
        
        private static void SwapCoords(ref TriangleBuffer Data, ref CoordinatePair Sums, int I, int J)
        {
            double T;
            ushort Edge;
            T = Sums.Xs[I - 1];
            Sums.Xs[I - 1] = Sums.Xs[J - 1];
            Sums.Xs[J - 1] = T;
            T = Sums.Ys[I - 1];
            Sums.Ys[I - 1] = Sums.Ys[J - 1];
            Sums.Ys[J - 1] = T;
            Edge = Data.Triangle.Edge[I - 1];
            Data.Triangle.Edge[I - 1] = Data.Triangle.Edge[J - 1];
            Data.Triangle.Edge[J - 1] = Edge;
        }
        
        /// <summary>
        /// Only a model with at least one triangle is saved. Otherwise the base save writes nothing
        /// and adds no stream list entry.
        /// </summary>
        public override bool DataToSave()
        {
            bool Result = tinModel.Triangles.Count > 0;
            return Result;
        }
        
        /// <summary>
        /// The parameterless form always returns an empty string; names come only from the
        /// cell-indexed overload.
        /// </summary>
        public override string GridCellFileName()
        {
            string Result = "";
            return Result;
        }
        
        public override string GridCellFileName(int GridIndexX, int GridIndexY)
        {
            string Result;
            // Grid indices are written in decimal and the surface index in hexadecimal, so cell
            // 3,7 with surface 26 gives 3x7x1A.TSF. The name is also cached for DumpToText.
            cellFileName = Borland.Vcl.Units.SysUtils.Format("%dx%dx%x.TSF", new object[] { GridIndexX, GridIndexY, surfaceIndex });
            Result = cellFileName;
            return Result;
        }
        
        public override bool IsSurfaceFile()
        {
            bool Result = true;
            return Result;
        }
        
        /// <summary>
        /// Adds to the reference list only; the triangle is not put into the TIN model.
        /// </summary>
        public void AddTriangle(global::TTM.TTTMTriangle Tri)
        {
            triangles.Add(Tri);
        }
        /// <summary>
        /// Same setup as the TNFFGrid constructor, but for any owner object. OwnerNFFFile later
        /// tells a grid owner from a file owner.
        /// </summary>
        public TNFFGridSurfaceFile(Object AOwner)
            : base(AOwner)
        {
            tinModel = new global::TTM.TBrimetoTINModel();
            triangles = new Borland.Vcl.TObjectList();
            triangles.OwnsObjects = false;
            triangles.Capacity = 100;
            surfaceIndex = 0;
            cellFileName = "";
        }
        /// <summary>
        /// Passes a null owner, so OwnerNFFFile returns null for such an instance.
        /// </summary>
        public TNFFGridSurfaceFile()
            : this((Object)null)
        {
        }

        /// <summary>
        /// Working record for one triangle: its three edge indices plus the vertex pair of each
        /// edge, as read by SortTriangleOnLargestExtentOrdinates.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack=1)]
        internal struct TriangleBuffer
        {
            public NFFTypes.TNFFSurfaceTriangle Triangle;
            public VertexPair[] Edges;
            public byte Flags;
            /// <summary>
            /// Call this before use: Edges is null in a default struct, and the sort indexes three
            /// pairs.
            /// </summary>
            public void Initialize()
            {
                Triangle.__Initialize__();
                Edges = new VertexPair[3];
            }
            
            /// <summary>
            /// Copying the struct shares the Edges array. Calling Duplicate on the copy gives it
            /// its own array, so later changes to one do not show in the other.
            /// </summary>
            public void Duplicate()
            {
                Triangle.__MarkAsElseWhereExamined__();
                Edges = (VertexPair[]) Edges.Clone();
            }
            
            [StructLayout(LayoutKind.Sequential, Pack=1)]
            internal struct VertexPair
            {
                public int StartVertex;
                public int EndVertex;
            }
        }
    }
}
namespace NFF
{
    [Borland.Delphi.TUnitNameAttribute("NFF")]
    public abstract partial class TNFFGridFile : System.IDisposable
    {
        /// <summary>
        /// Either the owning TNFFGrid or the TNFFFile itself. OwnerNFFFile depends on it being one
        /// of these or null.
        /// </summary>
        internal Object ownerObject;
        protected internal bool Disposed_;
        
        protected internal abstract void SaveToStream(Borland.Vcl.TStream Stream, [In] int OriginX, [In] int OriginY);
        
        protected internal abstract void LoadFromStream(Borland.Vcl.TStream Stream, int StreamEnd);
        
        protected internal abstract void DumpToText(NFFTypes.TTextDumpStream Stream, [In] int OriginX, [In] int OriginY);
        
        public abstract bool DataToSave();
        
        public abstract string GridCellFileName();
        
        public abstract string GridCellFileName(int GridIndexX, int GridIndexY);
        
        /// <summary>
        /// Does nothing when DataToSave is false. With compound storage it creates a new named
        /// stream; otherwise it writes into the owner's single FileStorage stream. In both cases it
        /// appends a StreamList entry whose offset is the stream size before writing.
        /// </summary>
        protected internal virtual void SaveToCompoundDoc(string StreamName, [In] int OriginX, [In] int OriginY)
        {
            Borland.Vcl.TStream FileStream;
            if (DataToSave())
            {
                if (OwnerNFFFile().CompoundStorage != null)
                    FileStream = new NFFUtils.TStgStorageStream(OwnerNFFFile().CompoundStorage, Borland.Vcl.Units.SysUtils.ExtractFileName(StreamName), true);
                else
                    FileStream = OwnerNFFFile().FileStorage;
                OwnerNFFFile().StreamList.Add(new TNFFStreamInfo(Borland.Vcl.Units.SysUtils.ExtractFileName(StreamName), (int)FileStream.Size, 0));
                try {
                    SaveToStream(FileStream, OriginX, OriginY);
                    // The length is how much the stream grew: 4096 bytes before and 5120 after
                    // records offset 4096 and length 1024.
                    OwnerNFFFile().StreamList.Last().Length = (int)(FileStream.Size - OwnerNFFFile().StreamList.Last().Offset);
                } finally {
                    // Only a stream created here is freed. The shared FileStorage stays open for
                    // the next cell.
                    if (FileStream is NFFUtils.TStgStorageStream)
                        FileStream.Free();
                }
            }
        }
        
        /// <summary>
        /// With compound storage it opens the named stream and passes its position plus its size as
        /// the end. Otherwise it moves the shared stream to the recorded offset and passes offset
        /// plus length; offset 4096 and length 1024 give an end of 5120.
        /// </summary>
        protected internal virtual void LoadFromCompoundDoc(string StreamName)
        {
            Borland.Vcl.TStream FileStream;
            int FSOffset;
            TNFFStreamInfo SIPtr;
            Borland.Vcl.TStream NFFStream;
            Borland.Vcl.IStorage Storage = null;
            Storage = OwnerNFFFile().CompoundStorage;
            NFFStream = OwnerNFFFile().FileStorage;
            if (Storage != null)
            {
                FileStream = new NFFUtils.TStgStorageStream(Storage, Borland.Vcl.Units.SysUtils.ExtractFileName(StreamName), false);
                FSOffset = (int)FileStream.Size;
            } else
            {
                FileStream = NFFStream;
                SIPtr = OwnerNFFFile().StreamList.Locate(StreamName);
                FileStream.Position = SIPtr.Offset;
                FSOffset = SIPtr.Length;
            }
            try {
                LoadFromStream(FileStream, (int)(FileStream.Position + FSOffset));
            } finally {
                if (FileStream is NFFUtils.TStgStorageStream)
                    FileStream.Free();
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public Object Owner
        { get { return ownerObject;} }
        
        public TNFFGridFile(Object AOwner)
            : this()
        {
            ownerObject = AOwner;
        }
        
        public TNFFGridFile()
        {
        }
        
        /// <summary>
        /// Only sets the flag. Subclasses release their own resources before calling it.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
                Disposed_ = true;
        }
        
        public virtual bool IsSurfaceFile()
        {
            bool Result = false;
            return Result;
        }
        
        public virtual bool IsLineworkFile()
        {
            bool Result = false;
            return Result;
        }
        
        /// <summary>
        /// A grid owner is asked for its own owner, and any other owner is cast to TNFFFile. A null
        /// owner therefore yields null, and an owner of another type raises InvalidCastException.
        /// </summary>
        public TNFFFile OwnerNFFFile()
        {
            TNFFFile Result;
            if (ownerObject is TNFFGrid)
                Result = ((TNFFGrid)ownerObject).Owner;
            else
                Result = (TNFFFile)ownerObject;
            return Result;
        }
        
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }
        
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ClassReference))]
        public Borland.Delphi.ClassReference ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        
        /// <summary>
        /// These class-level helpers forward to TObjectHelper, using the class reference passed in.
        /// </summary>
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string ClassName(TSelf Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName((Borland.Delphi.ClassReference)Self);
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(TSelf Self, [In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs((Borland.Delphi.ClassReference)Self, Name);
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ClassReference))]
        public static Borland.Delphi.ClassReference ClassParent(TSelf Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent((Borland.Delphi.ClassReference)Self);
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Type ClassInfo(TSelf Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo((Borland.Delphi.ClassReference)Self);
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(TSelf Self, Borland.Delphi.ClassReference AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom((Borland.Delphi.ClassReference)Self, AClass);
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TSelf Self, [In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress((Borland.Delphi.ClassReference)Self, AName);
        }
        
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string MethodName(TSelf Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName((Borland.Delphi.ClassReference)Self, ACode);
        }
        
        public Object FieldAddress([In] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
        public void Dispatch(ref Object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
    }
}
