namespace Brimeto.Solvarix.Storage.Core.Types
{
    public enum GraphicType : int
    {
        /// <summary>
        /// Implicit values apply from GraphNull to GraphText3, so inserting a member there shifts
        /// every later stored number.
        /// </summary>
        GraphNull = 0,
        GraphPoint,
        GraphPermStn,
        GraphCircle,
        GraphCircle2, // 3pt version
        GraphCircle3, // 3pt version (old way - deprecated)
        GraphCircle3C, // 3pt version New
        GraphCurve,
        GraphBezier,
        GraphBezierCurve,
        GraphArc,
        GraphArc2, // 3pt version
        GraphArcTan,
        GraphArcC,
        GraphPolyLine,
        GraphPolyCoord,
        GraphLine,
        GraphStub,
        GraphFlowLine,
        GraphStubIn,
        GraphStubOut,

        GraphSymbol,
        GraphSymbol2,   // rotation supported

        GraphText,
        GraphText2,
        GraphText3,

        /// <summary>
        /// Pinned at 30, leaving a gap after GraphText3; members after it continue counting up
        /// implicitly from 31.
        /// </summary>
        GraphCodeItem = 30, // A Code, with a text occupying the same space
        GraphSymbolGIS, // like GraphSymbol but with colour/linestyle support

        GraphPointFancy,
        GraphEsriMarkerBitmap,
        GraphDimLine,
        GraphDimAng,
        GraphDimChain,
        GraphDimBear,
        /// <summary>
        /// Values that may already be in saved files must keep their number even when the type is
        /// beta.
        /// </summary>
        GraphPolygon,   // single closed shape with coloured outline and colours fill, allows multiple concentric borders
        GraphPolyPolygon,   // Beta only, not yet from ESRI but we have historically saved .gis files with this type,
        GraphPolyPolyline,  // Beta only, not yet from ESRI but we have historically saved .gis files with this type,
        GraphSpline,  //  Beta only, not yet from ESRI but we have historically saved .gis files with this type,
        GraphPolyMix, // Beta only, not yet from ESRI but we have historically saved .gis files with this type,
        GraphRect2,
        GraphRect3,
    }
}
