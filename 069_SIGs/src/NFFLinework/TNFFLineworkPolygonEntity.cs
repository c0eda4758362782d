/*
 * Adds a fill colour to a polyline entity and carries that colour through copying, text dumps and
 * two stream formats. SaveToNFFStream and LoadFromNFFStream use a packed layout: colours, line
 * flags, a bounding rectangle and a 16-bit vertex count, then per-vertex coordinates with optional
 * elevation and cross slope. SaveToStream and LoadFromStream append only the fill colour after the
 * base class data. EnsurePolygonClockwise relies on RequiresReversal, which uses
 * ClassifyTurnDirections and CheckedResult, to decide from the vertex order whether to reverse the
 * vertex list in place.
 */
namespace NFFLinework
{
    [Borland.Delphi.TUnitNameAttribute("NFFLinework")]
    public partial class TNFFLineworkPolygonEntity : NFFLinework.TNFFLineworkPolyLineEntity
    {
        /// <summary>
        /// These are the results of ClassifyTurnDirections: both turn signs seen, only one sign
        /// seen, or no non-zero turn at all.
        /// </summary>
        private const int ShapeConcave = 1;
        private const int ShapeConvex = 2;
        private const int ShapeDegenerate = 3;

        /// <summary>
        /// Fill colour. In both the dump and the NFF formats it is written and read right after the
        /// uc colour.
        /// </summary>
        internal int fillColour;

        public override void Assign(NFFLinework.TNFFLineworkEntity Entity)
        {
            // Base fields are copied first. The cast throws InvalidCastException if Entity is not
            // a polygon entity.
            base.Assign(Entity);
            this.FillColour = ((NFFLinework.TNFFLineworkPolygonEntity)Entity).FillColour;
        }

        [System.ComponentModel.Browsable(false)]
        public int FillColour
        {
            get
            {
                int colour = this.fillColour;
                return colour;
            }
            set
            {
                this.fillColour = value;
            }
        }

        public override void InitObject()
        {
            base.InitObject();
            // After the base defaults, a new polygon starts with fill colour 1 and its element
            // type set to the polygon kind.
            this.fillColour = 1;
            this.ub = NFFTypes.TNFFLineWorkElementType.kNFFLineWorkPolygonElement;
        }

        public override void Dispose()
        {
            // Disposed_ stops the base disposal from running again when Dispose is called more
            // than once.
            if (!this.Disposed_)
            {
                base.Dispose();
                this.Disposed_ = true;
            }
        }

        public override void DumpToText(NFFTypes.TTextDumpStream Stream, [System.Runtime.InteropServices.In] double OriginX, [System.Runtime.InteropServices.In] double OriginY)
        {
            NFFLinework.TNFFLineworkPolyLineVertexEntity vertex;
            bool is3D = this.Is3D;
            bool isCrossSloped = this.IsCrossSloped;
            if (!is3D)
            {
                this.Is3D = false;
            }
            if (!isCrossSloped)
            {
                this.IsCrossSloped = false;
            }
            NFFLinework.TNFFBoundingBox boundingBox;
            object[] nameArgs = new object[] {NFFLinework.TNFFLineworkEntity.ClassName((object)Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc((object)this) as NFFLinework.TNFFLineworkPolygonEntity.PolygonEntityClass)};
            // The first line is the runtime class name, and the lines that follow are indented
            // under it.
            Stream.WriteLine(Borland.Vcl.Units.SysUtils.Format("%s", nameArgs), false);
            Stream.Indent();
            try
            {
                // Output order is: uc colour, fill colour, bounding rectangle relative to the
                // origin, vertex count, then one coordinate line per vertex. Elevation and cross
                // slope are added only when the matching flags captured at the start were set.
                Stream.WriteColour(this.uc);
                Stream.WriteColour(this.fillColour);
                boundingBox = ((NFFLinework.TNFFLineworkPolyLineEntity)this).BoundingBox();
                Stream.WriteRect(boundingBox.MinX, boundingBox.MinY, boundingBox.MaxX, boundingBox.MaxY, OriginX, OriginY);
                object[] countArgs = new object[] {(object)((Borland.Vcl.TList)this.Vertices).Count};
                Stream.WriteLine(Borland.Vcl.Units.SysUtils.Format("Vertices=%d", countArgs), false);
                for (int index = 0; index <= ((Borland.Vcl.TList)this.Vertices).Count - 1; index++)
                {
                    vertex = this.Vertices[index];
                    Stream.WriteCoord(vertex.X, vertex.Y, OriginX, OriginY, "", false);
                    if (is3D)
                    {
                        Stream.WriteElevation(vertex.Z);
                    }
                    if (isCrossSloped)
                    {
                        Stream.WriteCrossSlopeInformation(vertex.LeftCrossSlope, vertex.RightCrossSlope);
                    }
                }
            }
            finally
            {
                // Unindent in finally restores the stream's indent level even if a write throws.
                Stream.Unindent();
            }
        }

        public override void SaveToNFFStream(Borland.Vcl.TStream Stream, [System.Runtime.InteropServices.In] double OriginX, [System.Runtime.InteropServices.In] double OriginY, NFFTypes.TNFFFileVersion FileVersion)
        {
            NFFLinework.TNFFLineworkPolyLineVertexEntity vertex;
            bool is3D = this.Is3D;
            bool isCrossSloped = this.IsCrossSloped;
            if (!is3D)
            {
                this.Is3D = false;
            }
            if (!isCrossSloped)
            {
                this.IsCrossSloped = false;
            }
            // The entity type and flags header is written ahead of the polygon body.
            this.WriteEntityTypeAndFlagsToNFFStream(Stream, FileVersion);
            NFFLinework.TNFFBoundingBox boundingBox;
            ushort guidanceId;
            // The 2-byte guidance id is written only when a is not -1. LoadFromNFFStream reads it
            // only when its caller passes HasGuidanceID, so the two must agree or every later
            // field shifts by two bytes.
            if (((NFFLinework.TNFFGuidableLineworkEntity)this).a != -1)
            {
                guidanceId = (ushort)((NFFLinework.TNFFGuidableLineworkEntity)this).a;
                Stream.Write(guidanceId, 2);
            }
            // A single byte of value 1 comes before the colours. LoadFromNFFStream reads this byte
            // into polygonFlag.
            Stream.Write((byte)1, 1);
            NFFUtils.Units.NFFUtils.WriteColourToStream(Stream, this.uc);
            NFFUtils.Units.NFFUtils.WriteColourToStream(Stream, this.fillColour);
            byte lineFlags = this.ue;
            Stream.Write(lineFlags, 1);
            boundingBox = ((NFFLinework.TNFFLineworkPolyLineEntity)this).BoundingBox();
            // The rectangle is written relative to OriginX and OriginY, as are the vertex
            // coordinates below.
            NFFUtils.Units.NFFUtils.WriteRectToStream(Stream, boundingBox.MinX, boundingBox.MinY, boundingBox.MaxX, boundingBox.MaxY, OriginX, OriginY);
            // The count is stored in 16 bits, which matches the 2-byte read in LoadFromNFFStream.
            ushort vertexCount = (ushort)((Borland.Vcl.TList)this.Vertices).Count;
            Stream.Write(vertexCount, 2);
            for (int index = 0; index <= ((Borland.Vcl.TList)this.Vertices).Count - 1; index++)
            {
                vertex = this.Vertices[index];
                NFFUtils.Units.NFFUtils.WriteCoordToStream(Stream, vertex.X, vertex.Y, OriginX, OriginY);
                // Elevation and cross slope are included per vertex only when the flags captured
                // at the top were set, so every vertex record in one polygon has the same length.
                if (is3D)
                {
                    NFFUtils.Units.NFFUtils.WriteElevationToStream(Stream, vertex.Z);
                }
                if (isCrossSloped)
                {
                    NFFUtils.Units.NFFUtils.WriteCrossSlopeInformationToStream(Stream, vertex.LeftCrossSlope, vertex.RightCrossSlope);
                }
            }
        }

        public override void LoadFromNFFStream(Borland.Vcl.TStream Stream, [System.Runtime.InteropServices.In] double OriginX, [System.Runtime.InteropServices.In] double OriginY, bool HasGuidanceID, NFFTypes.TNFFFileVersion FileVersion)
        {
            double elevation;
            double minX = default(double), minY = default(double), maxX = default(double), maxY = default(double);
            double x = default(double), y = default(double), leftCrossSlope = default(double), rightCrossSlope = default(double);
            ushort guidanceId = default(ushort);
            byte polygonFlag = default(byte), lineFlags = default(byte);
            ushort vertexCount = default(ushort);
            int bytesRead;
            // Fields are read in the order SaveToNFFStream writes them. Each short read throws
            // EStreamError with the number of missing bytes; for example, reading 1 of 2 guidance
            // bytes reports 1 too few bytes.
            if (HasGuidanceID)
            {
                bytesRead = Stream.Read(ref guidanceId, 2);
                if (bytesRead < 2)
                {
                    Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d errorKind = Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c;
                    string message = "%d too few bytes read from stream";
                    object[] args = new object[] {(object)(2 - bytesRead)};
                    throw Borland.Vcl.EStreamError.CreateFmt(errorKind, message, args);
                }
                ((NFFLinework.TNFFGuidableLineworkEntity)this).a = guidanceId;
            }
            bytesRead = Stream.Read(ref polygonFlag, 1);
            if (bytesRead < 1)
            {
                Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d errorKind = Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c;
                string message = "%d too few bytes read from stream";
                object[] args = new object[] {(object)(1 - bytesRead)};
                throw Borland.Vcl.EStreamError.CreateFmt(errorKind, message, args);
            }
            this.uc = NFFUtils.Units.NFFUtils.ReadColourFromStream(Stream);
            this.fillColour = NFFUtils.Units.NFFUtils.ReadColourFromStream(Stream);
            bytesRead = Stream.Read(ref lineFlags, 1);
            if (bytesRead < 1)
            {
                Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d errorKind = Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c;
                string message = "%d too few bytes read from stream";
                object[] args = new object[] {(object)(1 - bytesRead)};
                throw Borland.Vcl.EStreamError.CreateFmt(errorKind, message, args);
            }
            this.ue = lineFlags;
            // The stored rectangle is read into locals, which moves the stream past it.
            NFFUtils.Units.NFFUtils.ReadRectFromStream(Stream, ref minX, ref minY, ref maxX, ref maxY, OriginX, OriginY);
            bytesRead = Stream.Read(ref vertexCount, 2);
            if (bytesRead < 2)
            {
                Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d errorKind = Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c;
                string message = "%d too few bytes read from stream";
                object[] args = new object[] {(object)(2 - bytesRead)};
                throw Borland.Vcl.EStreamError.CreateFmt(errorKind, message, args);
            }
            // A count of 0 leaves the vertex list as it was. New vertices are appended and never
            // replace existing ones.
            for (int index = 1; index <= vertexCount; index++)
            {
                NFFUtils.Units.NFFUtils.ReadCoordFromStream(Stream, ref x, ref y, OriginX, OriginY);
                // Bit value 1 of ud decides whether a fixed-point elevation follows the
                // coordinate. Without it, the elevation is nullreal.
                if ((this.ud & 1) != 0)
                {
                    elevation = NFFUtils.Units.NFFUtils.ReadFixedPoint32FromStream(Stream);
                }
                else
                {
                    elevation = Pas_DECL.Units.Pas_DECL.nullreal;
                }
                // Bit value 8 of ud decides whether both cross slopes follow. Without it, both are
                // nullreal.
                if ((this.ud & 8) != 0)
                {
                    NFFUtils.Units.NFFUtils.ReadCrossSlopeInformationFromStream(Stream, ref leftCrossSlope, ref rightCrossSlope);
                }
                else
                {
                    leftCrossSlope = Pas_DECL.Units.Pas_DECL.nullreal;
                    rightCrossSlope = Pas_DECL.Units.Pas_DECL.nullreal;
                }
                ((NFFLinework.TNFFLineworkPolyLineEntity)this).a.Add(new NFFLinework.TNFFLineworkPolyLineVertexEntity((NFFLinework.TNFFLineworkEntity)this, x, y, elevation, Pas_DECL.Units.Pas_DECL.nullreal));
                ((NFFLinework.TNFFLineworkPolyLineEntity)this).a.Last().LeftCrossSlope = leftCrossSlope;
                ((NFFLinework.TNFFLineworkPolyLineEntity)this).a.Last().RightCrossSlope = rightCrossSlope;
                ((NFFLinework.TNFFLineworkPolyLineEntity)this).a.Last().Parent = this;
            }
        }

        public override void SaveToStream(Borland.Vcl.TStream Stream)
        {
            // Base data is written first and the 4-byte fill colour last, which is the order
            // LoadFromStream reads back.
            base.SaveToStream(Stream);
            int colour = this.fillColour;
            Stream.Write(colour, 4);
        }

        public override void LoadFromStream(Borland.Vcl.TStream Stream)
        {
            base.LoadFromStream(Stream);
            int bytesRead, colour = default(int);
            bytesRead = Stream.Read(ref colour, 4);
            if (bytesRead < 4)
            {
                Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d errorKind = Borland.Vcl.EStreamError.__nf2834962a92efce3e8256a4d.__nb235c1e93c71e7796b98d39c;
                string message = "%d too few bytes read from stream";
                object[] args = new object[] {(object)(4 - bytesRead)};
                throw Borland.Vcl.EStreamError.CreateFmt(errorKind, message, args);
            }
            this.fillColour = colour;
        }

        public void EnsurePolygonClockwise()
        {
            // Nothing changes when RequiresReversal returns false, which includes fewer than three
            // vertices or all-collinear points.
            if (NFFLinework.TNFFLineworkPolygonEntity.RequiresReversal(this))
            {
                // Reversal works in place by swapping from both ends toward the middle. With 5
                // vertices, pairs (0,4) and (1,3) swap and index 2 stays where it is.
                int low = 0;
                int high = ((Borland.Vcl.TList)((NFFLinework.TNFFLineworkPolyLineEntity)this).a).Count - 1;
                while (low < high)
                {
                    ((Borland.Vcl.TList)((NFFLinework.TNFFLineworkPolyLineEntity)this).a).Exchange(low, high);
                    low++;
                    high--;
                }
            }
        }

        static TNFFLineworkPolygonEntity()
        {
            // Forces the unit-level class constructor to run before this type is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NFFLinework.Units.NFFLinework).TypeHandle);
        }

        public TNFFLineworkPolygonEntity()
        {
        }

        public TNFFLineworkPolygonEntity(int AColour) : base(AColour)
        {
        }

        private static double CheckedResult(double value)
        {
            // NaN or infinity from any arithmetic step becomes an OverflowException, so extreme
            // coordinates stop the orientation check instead of giving a meaningless sign.
            if (double.IsNaN(value) || double.IsInfinity(value))
            {
                throw new System.OverflowException();
            }
            return value;
        }

        /// <summary>
        /// Needs at least three vertices, which RequiresReversal checks first. For each vertex it
        /// computes the z part of the cross product of the edge into the next vertex and the edge
        /// out of it. A negative result sets bit 1 of turns and a positive result sets bit 2.
        /// </summary>
        private static int ClassifyTurnDirections(NFFLinework.TNFFLineworkPolygonEntity polygon)
        {
            int lastIndex = ((Borland.Vcl.TList)polygon.Vertices).Count - 1;
            byte turns = 0;
            for (int index = 0; index <= ((Borland.Vcl.TList)polygon.Vertices).Count - 1; index++)
            {
                // Neighbours wrap by modulo lastIndex, which is Count - 1. With four vertices
                // lastIndex is 3, so index 2 gives next 0 and afterNext 1.
                int next = (index + 1) % lastIndex;
                int afterNext = (index + 2) % lastIndex;
                double cross = CheckedResult((polygon.Vertices[next].X - polygon.Vertices[index].X) * (polygon.Vertices[afterNext].Y - polygon.Vertices[next].Y));
                cross = CheckedResult(cross - (polygon.Vertices[next].Y - polygon.Vertices[index].Y) * (polygon.Vertices[afterNext].X - polygon.Vertices[next].X));
                if (cross < 0.0)
                {
                    turns = (byte)(turns | 1);
                }
                else if (cross > 0.0)
                {
                    turns = (byte)(turns | 2);
                }
                // Once both signs have been seen the shape counts as concave, and the remaining
                // vertices are not checked.
                if (turns == 3)
                {
                    return ShapeConcave;
                }
            }
            // Seeing only one sign gives convex. A zero for every vertex, as with collinear
            // points, gives degenerate.
            if (turns != 0)
            {
                return ShapeConvex;
            }
            return ShapeDegenerate;
        }

        private static bool RequiresReversal(NFFLinework.TNFFLineworkPolygonEntity polygon)
        {
            bool result = false;
            double area = 0.0;
            // With fewer than three vertices, or a degenerate shape, result stays false.
            if (((Borland.Vcl.TList)polygon.Vertices).Count >= 3)
            {
                int shape = NFFLinework.TNFFLineworkPolygonEntity.ClassifyTurnDirections(polygon);
                bool isConcave = false;
                bool isConvex = false;
                if (shape != ShapeConcave)
                {
                    if (shape == ShapeConvex)
                    {
                        isConvex = true;
                    }
                }
                else
                {
                    isConcave = true;
                }
                // For a convex order, the turn at vertex 1 alone decides. With (0,0), (1,0), (1,1)
                // the value is -1*1 - 0*0 = -1, so the order is kept. The opposite order gives +1
                // and is reversed, and a value of zero is reversed too.
                if (isConvex)
                {
                    double x0 = polygon.Vertices[0].X;
                    double x1 = polygon.Vertices[1].X;
                    double x2 = polygon.Vertices[2].X;
                    double y0 = polygon.Vertices[0].Y;
                    double y1 = polygon.Vertices[1].Y;
                    double y2 = polygon.Vertices[2].Y;
                    double dx01 = CheckedResult(x0 - x1);
                    double dy01 = CheckedResult(y0 - y1);
                    double dx21 = CheckedResult(x2 - x1);
                    double dy21 = CheckedResult(y2 - y1);
                    if (CheckedResult(dx01 * dy21 - dy01 * dx21) >= 0.0)
                    {
                        result = true;
                    }
                }
                else if (isConcave)
                {
                    // Concave orders use the shoelace sum over all edges, wrapping the last vertex
                    // back to the first. The unit square (0,0), (1,0), (1,1), (0,1) sums to 2,
                    // halved to area +1, and is kept. Its reverse gives -1 and is reversed.
                    int count = ((Borland.Vcl.TList)polygon.Vertices).Count;
                    for (int index = 0; index <= ((Borland.Vcl.TList)polygon.Vertices).Count - 1; index++)
                    {
                        int next = (index + 1) % count;
                        area = CheckedResult(area + polygon.Vertices[index].X * polygon.Vertices[next].Y);
                        area = CheckedResult(area - polygon.Vertices[index].Y * polygon.Vertices[next].X);
                    }
                    area = CheckedResult(area / 2.0);
                    if (area < 0.0)
                    {
                        result = true;
                    }
                }
            }
            return result;
        }
    }
}
