/*
 * Declares three accumulator interfaces, for guidance alignments, linework and triangles. Their
 * Guid attributes fix the interface IDs that COM interop uses. Each has a Clear member and adding
 * members that return bool, and only signatures are declared.
 */
namespace MivaDex {
    using System;
    using System.Runtime.InteropServices;
    using Borland.Vcl;
    using NFFLinework;
    using BaseType;
    using NFFUtils;
    [Borland.Delphi.TUnitName("MivaDex")]
    [Guid("0B8D5E84-CF3C-4592-BE7D-6D972BE6F906")]
    public interface IGuidanceAlignmentAccumulator {
        void Clear();
        /// <summary>
        /// The interface does not enforce any call order among its members.
        /// </summary>
        bool StartAlignment([In] string AlignmentName, bool MasterAlignment, double Offset);
        bool EndAlignment();
        bool AddLine(double StartStation, double x1, double y1, double x2, double y2);
        bool AddArc(double StartStation, double x1, double y1, double x2, double y2, double xC, double yC, bool isClockwise);
        /// <summary>
        /// Each smoothed polyline point carries a station and a TrailingAzimuth, while
        /// Add2DPolylinePoint in ILineworkAccumulator takes only coordinates.
        /// </summary>
        bool StartSmoothedPolyline(double Station, double x1, double y1, double TrailingAzimuth);
        bool AddSmoothedPolylinePoint(double Station, double x1, double y1, double TrailingAzimuth);
        bool EndSmoothedPolyline();
    }
    [Borland.Delphi.TUnitName("MivaDex")]
    [Guid("9903221D-8C2E-4084-96A6-44E0393B1B79")]
    public interface ILineworkAccumulator {
        void Clear();
        bool Add2DPoint(int AColour, double x1, double y1);
        bool Add3DPoint(int AColour, double x1, double y1, double z1);
        bool Add2DLine(int AColour, double x1, double y1, double x2, double y2);
        bool Add3DLine(int AColour, double x1, double y1, double z1, double x2, double y2, double z2);
        bool Add2DArc(int AColour, double x1, double y1, double x2, double y2, double xC, double yC);
        bool Add2DCircle(int AColour, double xC, double yC, double ARadius);
        /// <summary>
        /// [In] marks the strings as passed inward only when marshalled.
        /// </summary>
        bool Add2DText(int AColour, double x1, double y1, [In] string AText, double AOrientation, double ASize, [In] string AFontName, byte AFontStyles, MivaDex.TxTextAlignment ATextAlignment);
        bool Start2DPolyline(int AColour, double x1, double y1);
        bool Start3DPolyline(int AColour, double x1, double y1, double z1);
        bool Add2DPolylinePoint(double x1, double y1);
        bool Add3DPolylinePoint(double x1, double y1, double z1);
        bool EndPolyline();
    }
    [Borland.Delphi.TUnitName("MivaDex")]
    [Guid("A849DD67-6330-4759-84B1-697D656246CC")]
    public interface ITriangleAccumulator {
        /// <summary>
        /// The model name is exposed as a get and set method pair, not as a property.
        /// </summary>
        string GetModelName();
        void SetModelName([In] string Value);
        void Clear();
        bool AddTriangle(double x1, double y1, double z1, double x2, double y2, double z2, double x3, double y3, double z3);
    }
}
