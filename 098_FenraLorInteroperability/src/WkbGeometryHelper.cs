/*
 * Converts Geometry objects to and from bytes: a fixed header followed by a WKB-style body. The
 * header is an int geometry type, two fixed bytes, a version byte, a flags byte and an int
 * coordinate system index. Geometry2Wkb and NullGeometry2Wkb write this layout, and Wkb2Geometry
 * reads it back. The flags byte is 1 for a normal geometry and 17 for a null one. For polylines
 * and polygons, each part's segments go through WriteSegments, which ReadPart mirrors field for
 * field, so a change on one side must be made on the other.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Collections.Generic;

namespace FenraLor.Interoperability
{
    internal class WkbGeometryHelper
    {
        #region Geometry to Wkb
   		/// <summary>
   		/// Writes the header, then a body chosen by the geometry's type. storeZ selects the Z
   		/// variant of each WKB type code and, for points, adds a Z double. A geometry type with no
   		/// matching case leaves only the header in the result.
   		/// </summary>
   		internal static byte[] Geometry2Wkb(Geometry dalrofenGeometry, int csIndex, bool storeZ)
		{
            Trace.Assert(dalrofenGeometry != null, "Only_valid_geometries");
    
            MemoryStream wkbTempGeometry = new MemoryStream();
            BinaryWriter binaryWriter = new BinaryWriter(wkbTempGeometry);
            binaryWriter.Write((int)dalrofenGeometry.GeometryType);
            // Wkb2Geometry skips these three bytes without checking them, so any values here are
            // accepted on reading.
            binaryWriter.Write((byte)71);		// Magic value
            binaryWriter.Write((byte)80);		// Magic value
            binaryWriter.Write((byte)0);			// Version
            // Wkb2Geometry requires the bit with value 1 in this flags byte. NullGeometry2Wkb
            // writes 17 instead, so the reader also sees the bit with value 16 and returns null.
            binaryWriter.Write((byte)1);	// bytes are in little endian order
            // The reader reaches this index only after both flag checks pass.
            binaryWriter.Write(csIndex);										// The coordinate system
            GeometryType type = dalrofenGeometry.GeometryType;
            switch (type)
			{
                case GeometryType.Point:
                {
                    PointGeometry geometry = (PointGeometry)dalrofenGeometry;
                    Coordinate coordinate = geometry.Coordinate;

                    WKBGeometryType wkbPorperties = (storeZ? WKBGeometryType.wkbPointZ : WKBGeometryType.wkbPoint);
                    // The point body is an endian byte, the type code and two or three doubles.
                    // ReadWKBPoint reads the type code back and uses it to decide whether a Z
                    // double follows.
                    WriteWKBPoint(binaryWriter, wkbPorperties, coordinate, storeZ);
                    break;
                }
                case GeometryType.Polyline:
                {
                    PolylineGeometry geometry = dalrofenGeometry as PolylineGeometry;

                    // Wkb2Geometry reads and discards this byte and relies on BinaryReader's
                    // little-endian order, so the byte does not change how the body is read.
                    binaryWriter.Write((byte)1);  // Little endian

                    WKBGeometryType wkbPorperties = (storeZ ? WKBGeometryType.wkbMultiLineStringZ : WKBGeometryType.wkbMultiLineString);
                    binaryWriter.Write((uint)wkbPorperties);
                    binaryWriter.Write((uint)geometry.PartCount);
                    for (int partIndex = 0; partIndex < geometry.PartCount; ++partIndex)
                    {
                        // Each part gets its own endian byte and linestring type code. The reader
                        // skips these only when the outer type code is multipart.
                        binaryWriter.Write((byte)1);  // Little endian
                        WKBGeometryType wkbPorperties2 =( storeZ ? WKBGeometryType.wkbLineStringZ : WKBGeometryType.wkbLineString);
                        binaryWriter.Write((uint)wkbPorperties2);
                        WriteSegments(binaryWriter, geometry[partIndex]);
                    }
                    break;
                }
                case GeometryType.Polygon:
                {
                    PolygonGeometry geometry = dalrofenGeometry as PolygonGeometry;

                    binaryWriter.Write((byte)1);  // Little endian

                    WKBGeometryType wkbPorperties = (storeZ ? WKBGeometryType.wkbMultiPolygonZ : WKBGeometryType.wkbMultiPolygon);
                    binaryWriter.Write((uint)wkbPorperties);

                    // Example: parent indexes [-1, 0, 1, -1] give depths 0, 1, 2, 0. That counts
                    // three polygons: part 0 with ring 1, part 2 alone and part 3 alone.
                    int[] parentIndexes = geometry.GetParentIndexes();
                    // The polygon count written here is the number of parts at an even nesting depth,
                    // which must match the number of polygons emitted below.
                    binaryWriter.Write((uint)Enumerable.Range(0, geometry.PartCount).Count(i => PartDepth(parentIndexes, i) % 2 == 0));

                    for (int partIndex = 0; partIndex < geometry.PartCount; ++partIndex)
                    {
                        if (PartDepth(parentIndexes, partIndex) % 2 == 0)
                        {
                            binaryWriter.Write((byte)1);  // Little endian

                            WKBGeometryType wkbPorperties2 = (storeZ ? WKBGeometryType.wkbPolygonZ : WKBGeometryType.wkbPolygon);
                            binaryWriter.Write((uint)wkbPorperties2);

                            int[] childParts = geometry.GetChildParts(partIndex);
                            // The part is written as the first ring, followed by its direct
                            // children in index order. Rings nested inside those children are
                            // written as polygons of their own.
                            int numberOfRings = 1 + childParts.Count();
                            binaryWriter.Write((uint)numberOfRings);

                            int[] partIndexes = new int[numberOfRings];

                            // The order matters for reading: the reader treats the first ring of
                            // each polygon as top level and all later rings as its children. In
                            // the example above, part 2 therefore reads back with parent -1 rather
                            // than 1, so only one level of nesting survives a round trip.
                            partIndexes[0] = partIndex;
                            childParts.CopyTo(partIndexes, 1);

                            foreach (var currentPartIndex in partIndexes)
                            {
                                WriteSegments(binaryWriter, geometry[currentPartIndex]);
                            }
                        }
                    }
                    break;
                }
                case GeometryType.MultiPoint:
                {
                    throw new NotImplementedException();
                }
            }
            // Flushing the writer pushes any buffered bytes into the stream before ToArray copies
            // them out.
            binaryWriter.Flush();
            wkbTempGeometry.Flush();
            return wkbTempGeometry.ToArray();
		}

        /// <summary>
        /// Writes a part as a segment count, then each segment's type code followed by that type's
        /// fields. A line has a coordinate count and its coordinates; a cubic Bezier has exactly
        /// four coordinates and no count; an elliptic arc has three coordinates, five doubles and
        /// three one-byte booleans. Coordinates are always written with a Z double, whatever storeZ
        /// the geometry used.
        /// </summary>
        private static void WriteSegments(BinaryWriter bw, Part part)
        {
            bw.Write((uint)part.Count);
            foreach (Segment segment in part)
            {
                bw.Write((uint)segment.Type);
                switch (segment.Type)
                {
                    case SegmentType.Line:
                        {
                            LineSegment line = segment as LineSegment;
                            bw.Write((uint)line.Points.Count);
                            foreach (var p in line.Points)
                                WriteCoordinate(bw, p, true);
                            break;
                        }
                    case SegmentType.CubicBezier:
                        foreach (Coordinate p in (segment as CubicBezierSegment).Points)
                            WriteCoordinate(bw, p, true);
                        break;
                    case SegmentType.EllipticArc:
                        {
                            EllipticArcSegment eas = segment as EllipticArcSegment;
                            WriteCoordinate(bw, eas.StartPoint, true);
                            WriteCoordinate(bw, eas.EndPoint, true);
                            WriteCoordinate(bw, eas.CenterPoint, true);
                            bw.Write(eas.SemiMajorAxis);
                            bw.Write(eas.SemiMinorAxis);
                            bw.Write(eas.StartAngle);
                            bw.Write(eas.EndAngle);
                            bw.Write(eas.RotationAngle);
                            bw.Write(eas.IsCircular);
                            bw.Write(eas.IsCounterClockwise);
                            bw.Write(eas.IsMinor);
                            break;
                        }
                }
            }
        }
        /// <summary>
        /// Counts steps up the parent chain until it reaches a part whose parent is
        /// TopLevelParentIndex. Example: with parents [-1, 0, 1], part 2 steps to 1 and then to 0,
        /// giving depth 2, while part 0 has depth 0.
        /// </summary>
        private static int PartDepth(int[] parentIndexes, int partIndex)
        {
            int depth = 0;
            while (parentIndexes[partIndex] != PolygonGeometry.TopLevelParentIndex)
            {
                partIndex = parentIndexes[partIndex];
                ++depth;
            }
            return depth;
        }
        /// <summary>
        /// Reads the layout WriteSegments produces, always three doubles per coordinate. Every
        /// coordinate it returns is therefore built with a Z value, and a coordinate written
        /// without one comes back with Z equal to 0.
        /// </summary>
        private static Part ReadPart(BinaryReader br, bool hasZ, bool hasM)
        {
            Part part = new Part();
            uint numSegments = br.ReadUInt32();
            for (uint i = 0; i < numSegments; i++ )
            {
                SegmentType segmentType = (SegmentType)br.ReadUInt32();
                switch (segmentType)
                {
                    case SegmentType.Line:
                        {
                            uint numCoordinates = br.ReadUInt32();
                            List<Coordinate> coordinateCollection = new List<Coordinate>();
                            for (uint j = 0; j < numCoordinates; j++)
                            {
                                coordinateCollection.Add(ReadCoordinate(br, true, false));
                            }
                            part.Add(new LineSegment(coordinateCollection));
                            break;
                        }
                    // No count is stored for a Bezier, so exactly four coordinates are read, which
                    // also matches what the CubicBezierSegment constructor demands.
                    case SegmentType.CubicBezier:
                        {
                            List<Coordinate> coordinates = new List<Coordinate>();
                            for (uint j = 0; j < 4; j++)
                            {
                                coordinates.Add(ReadCoordinate(br, true, false));
                            }
                            part.Add(new CubicBezierSegment(coordinates.ToArray()));
                            break;
                        }
                    case SegmentType.EllipticArc:
                        {
                            var startPoint = ReadCoordinate(br, true, false);
                            var endPoint = ReadCoordinate(br, true, false);
                            var centerPoint = ReadCoordinate(br, true, false);
                            var semiMajorAxis = br.ReadDouble();
                            var semiMinorAxis = br.ReadDouble();
                            var startAngle = br.ReadDouble();
                            var endAngle = br.ReadDouble();
                            var rotationAngle = br.ReadDouble();
                            var isCircular = br.ReadBoolean();
                            var isCounterClockwise = br.ReadBoolean();
                            var isMinor = br.ReadBoolean();
                            var eas = new EllipticArcSegment(startPoint,endPoint,centerPoint,semiMajorAxis,semiMinorAxis,startAngle,endAngle, rotationAngle,isCircular,isCounterClockwise,isMinor);
                            part.Add(eas);
                            break;
                        }
                }
            }
            return part;
        }
        
		/// <summary>
		/// Writes the same header as Geometry2Wkb, but with flags 17 (1 plus 16), followed by an
		/// empty body of the right type: a NaN point, or a multi type code with a part count of
		/// zero. Wkb2Geometry returns null as soon as it sees the bit with value 16, before reading
		/// this body.
		/// </summary>
		internal static byte[] NullGeometry2Wkb(GeometryType type, int csIndex, bool storeZ)
		{
			MemoryStream wkbTempGeometry = new MemoryStream();
			BinaryWriter bw = new BinaryWriter(wkbTempGeometry);
			bw.Write((int)type);
			bw.Write((byte)71);		// Magic value
			bw.Write((byte)80);		// Magic value
			bw.Write((byte)0);			// Version
			bw.Write((byte)17);		// bytes are in little endian order, null geometry
			bw.Write(csIndex);											// The coordinate system
			switch (type)
			{
				case GeometryType.Point:
				{
					WKBGeometryType wkbPorperties = (storeZ ? WKBGeometryType.wkbPointZ : WKBGeometryType.wkbPoint);
					WriteWKBPoint(bw, wkbPorperties, new Coordinate(Double.NaN, Double.NaN, Double.NaN), storeZ);
					break;
				}
				case GeometryType.Polyline:
				{
					bw.Write((byte)1);  // Little endian
					WKBGeometryType wkbPorperties = (storeZ ? WKBGeometryType.wkbMultiLineStringZ : WKBGeometryType.wkbMultiLineString);
					bw.Write((uint)wkbPorperties);
					bw.Write((uint)0);
					break;
				}
				case GeometryType.Polygon:
				{
					bw.Write((byte)1);  // Little endian
					WKBGeometryType wkbPorperties = (storeZ ? WKBGeometryType.wkbMultiPolygonZ : WKBGeometryType.wkbMultiPolygon);
					bw.Write((uint)wkbPorperties);
					bw.Write((uint)0);
					break;
				}
				case GeometryType.MultiPoint:
				{
					throw new NotImplementedException();
				}
			}
			bw.Flush();
			wkbTempGeometry.Flush();
			return wkbTempGeometry.ToArray();
		}
		/// <summary>
		/// Layout shared by point bodies: endian byte, uint type code, then the coordinate.
		/// </summary>
		private static void WriteWKBPoint(BinaryWriter bw, WKBGeometryType wkbType, Coordinate coordinate, bool storeZ)
		{
			bw.Write((byte)1);  // Little endian
			bw.Write((uint)wkbType);
			WriteCoordinate(bw, coordinate, storeZ);
		}
        /// <summary>
        /// Writes X then Y as doubles and, when storeZ is set, a third double that is Z, or 0 when
        /// the coordinate has none. Every coordinate written with storeZ therefore takes 24 bytes,
        /// which keeps the reader's stride fixed.
        /// </summary>
        private static void WriteCoordinate(BinaryWriter bw, Coordinate coordinate, bool storeZ)
        {
            bw.Write(coordinate.X);
            bw.Write(coordinate.Y);
            if (storeZ)
                bw.Write(coordinate.HasZ ? coordinate.Z : 0);
        }
        #endregion Geometry to Wkb
        
        #region Wkb To Geometry
        
		/// <summary>
		/// Returns null for a null buffer, a flags byte without bit 1, a null geometry, or a header
		/// geometry type with no case. Otherwise it builds the geometry from the body. The header
		/// type picks the case; the type code inside the body then decides Z, M and whether a part
		/// count and per-part headers are present.
		/// </summary>
		internal static Geometry Wkb2Geometry(byte[] buffer)
		{
			if (buffer == null)
			{
				return null;
			}
			BinaryReader wkbBinaryReader = new BinaryReader(new MemoryStream(buffer));

			GeometryType geometryType = (FenraLor.Interoperability.GeometryType)wkbBinaryReader.ReadInt32();
			wkbBinaryReader.ReadByte();		// gaB1: currently undefined
			wkbBinaryReader.ReadByte();		// gaB2: currently undefined
			wkbBinaryReader.ReadByte();		// gaB3: currently undefined
			byte gaB4 = wkbBinaryReader.ReadByte();	// geometry info: reserved
			// Both writers in this class set this bit, so their output passes this check.
			if ((gaB4 & 1) == 0)
			{
                return null;
			}
			if ((gaB4 & 16) == 16)
			{
				return null;
			}
			int csIndex = wkbBinaryReader.ReadInt32();
			// The bits with values 2, 4 and 8 select how many extra bytes follow the coordinate
			// system index. Example: a flags byte of 5 gives (5 >> 1) & 7 = 2, so 48 bytes are
			// skipped. The writers here always produce 0, so nothing is skipped for their output.
			int addInfo = (gaB4 >> 1) & 7; // info regarding the extra data
			int[] extraBytes = { 0, 32, 48, 48, 64 }; // extra bytes to skip
			if (addInfo > 0)
			{
				wkbBinaryReader.ReadBytes(extraBytes[addInfo]);
			}
			switch (geometryType)
			{
				case GeometryType.Point:
				{
					Coordinate coordinate = ReadWKBPoint(wkbBinaryReader);
					return new PointGeometry(coordinate);
				}
				case GeometryType.Polygon:
                {
                    // Skips the endian byte before the body's type code.
                    wkbBinaryReader.ReadByte();
                    uint wkbType = wkbBinaryReader.ReadUInt32();
                    bool hasZ = HasZ((WKBGeometryType)wkbType);
                    bool hasM = HasM((WKBGeometryType)wkbType);
                    bool isMultipart = IsMultipart((WKBGeometryType)wkbType);
                    // A single polygon carries no count and is read as exactly one polygon.
                    uint partCount = (isMultipart ? wkbBinaryReader.ReadUInt32() : 1);

                    PolygonGeometry geometry = new PolygonGeometry();

                    for (uint readCount = 0; (readCount < partCount); readCount++)
                    {
                        if (isMultipart)
                        {
                            wkbBinaryReader.ReadByte();
                            wkbBinaryReader.ReadUInt32();
                        }
                        // Ring count of this polygon. outerPartIndex is the index its first ring
                        // will get, so the later rings can name it as their parent.
                        uint childCount = wkbBinaryReader.ReadUInt32();
                        int outerPartIndex = geometry.PartCount;
                        for (uint childIndex = 0; (childIndex < childCount); childIndex++)
                        {
                            // The first ring of each polygon is top level; the following rings
                            // are its children.
                            geometry.AddPart(ReadPart(wkbBinaryReader, hasZ, hasM), childIndex == 0 ? PolygonGeometry.TopLevelParentIndex : outerPartIndex);
                        }
                    }
                    return geometry;
				}
				case GeometryType.Polyline:
				{
                    wkbBinaryReader.ReadByte();
                    uint wkbType = wkbBinaryReader.ReadUInt32();
                    bool hasZ = HasZ((WKBGeometryType) wkbType);
                    bool hasM = HasM((WKBGeometryType) wkbType);
                    bool isMultipart = IsMultipart((WKBGeometryType)wkbType);
                    // A multi-linestring carries a part count, and each of its parts has its own
                    // endian byte and type code. A single linestring is read as one part with
                    // neither.
                    uint readCount = (isMultipart ? wkbBinaryReader.ReadUInt32() : 1);
                    var geometry = new PolylineGeometry();
                    for (uint partIndex = 0; (partIndex < readCount); partIndex++)
                    {
                        if (isMultipart)
                        {
                            wkbBinaryReader.ReadByte();
                            wkbBinaryReader.ReadUInt32();
                        }
                        geometry.AddPart(ReadPart(wkbBinaryReader, hasZ, hasM));
                    }
                    return geometry;
                }
				case GeometryType.MultiPoint:
				{
                    var geometry = new MultiPointGeometry();
                    wkbBinaryReader.ReadByte();
                    var wkbType = (WKBGeometryType)wkbBinaryReader.ReadUInt32();
                    // The multi-point body is a coordinate count followed by bare coordinates,
                    // with Z and M taken from the one type code; there are no per-point headers.
                    CoordinateCollection coordinateCollection = ReadCoordinateCollection(wkbBinaryReader, HasZ(wkbType), HasM(wkbType));
                    Coordinate[] coordinates = coordinateCollection.GetCoordinates();
                    foreach (Coordinate coordinate in coordinates)
                    {
                        geometry.Add(coordinate);
                    }
                    return geometry;

				}
			}
			return null;
		}
        static CoordinateCollection ReadCoordinateCollection(BinaryReader br, bool hasZ, bool hasM)
        {
            CoordinateCollection coordinates = new CoordinateCollection();
            uint numCoordinates = br.ReadUInt32();
            for (uint i=0; i<numCoordinates; i++)
            {
                coordinates.Add(ReadCoordinate(br, hasZ, hasM));
            }
            return coordinates;
        }
        static Coordinate ReadWKBPoint(BinaryReader br)
        {
            br.ReadByte();
            WKBGeometryType wkbType = (WKBGeometryType)br.ReadUInt32();
            return ReadCoordinate(br, HasZ(wkbType), HasM(wkbType));
        }
        /// <summary>
        /// When hasM is set, the M value is read so the stream position stays right, then dropped.
        /// Without Z, the coordinate is built from X and Y only.
        /// </summary>
        static Coordinate ReadCoordinate(BinaryReader br, bool hasZ, bool hasM)
        {
            double x = br.ReadDouble();
            double y = br.ReadDouble();
            double z = hasZ ? br.ReadDouble() : 0;
            if (hasM) { br.ReadDouble(); }
            return hasZ ? new Coordinate(x, y, z) : new Coordinate(x, y);
        }
        /// <summary>
        /// Z is present for codes 1000 to 1999 and 3000 to 3999, and M for codes 2000 to 3999. For
        /// example, 3003 has both Z and M, while 2003 has only M.
        /// </summary>
        static bool HasZ(WKBGeometryType type)
        {
            int intType = (int)type;
            return (((intType >= 1000) && (intType < 2000)) || ((intType >= 3000) && (intType < 4000)));
        }
        static bool HasM(WKBGeometryType type)
        {
            int intType = (int)type;
            return (((intType >= 2000) && (intType < 3000)) || ((intType >= 3000) && (intType < 4000)));
        }
        /// <summary>
        /// Only the multi-linestring and multi-polygon codes, in each of their four variants, count
        /// as multipart. Points and single linestrings or polygons are read without a part count.
        /// </summary>
        static bool IsMultipart(WKBGeometryType type)
        {
            switch (type)
            {
                case WKBGeometryType.wkbMultiLineString:
                case WKBGeometryType.wkbMultiPolygon:
                case WKBGeometryType.wkbMultiLineStringZ:
                case WKBGeometryType.wkbMultiPolygonZ:
                case WKBGeometryType.wkbMultiLineStringM:
                case WKBGeometryType.wkbMultiPolygonM:
                case WKBGeometryType.wkbMultiLineStringZM:
                case WKBGeometryType.wkbMultiPolygonZM:
                    return true;
                default:
                    return false;
            }
        }
        #endregion Wkb To Geometry
    }
}
