// Stand-in for Brimeto.Vce.Alignment.Linestring.ElementFactory of the host application's SDK: makes a line-string element of a segment kind and a location kind.
using System;

namespace Brimeto.Vce.Alignment.Linestring
{
    public static class ElementFactory
    {
        public static IElement Create(Type segmentType, Type locationType)
        {
            var other = CreateOtherKind(segmentType, locationType);
            if (other != null)
                return other;
            if (segmentType == typeof(IStraightSegment) && locationType == typeof(IPointIdLocation))
                return new PointIdStraightElement();
            if (locationType != typeof(IXYZLocation))
                throw new NotSupportedException("Elements are placed by coordinates (" + locationType.Name + ")");
            if (segmentType == typeof(IArcSegment))
                return new ArcElement();
            if (segmentType == typeof(IStraightSegment))
                return new StraightElement();
            throw new NotSupportedException("No element of kind " + segmentType.Name);
        }
    
        /// <summary>The element kinds of the line-string input beyond straights and arcs (null for another kind).</summary>
        private static IElement CreateOtherKind(Type segmentType, Type locationType)
        {
            if (segmentType == typeof(IDeflectionStraightSegment) && locationType == typeof(IComputedLocation))
                return new DeflectionStraightElement();
            if (locationType != typeof(IXYZLocation))
                return null;
            if (segmentType == typeof(ITangentArcSegment))
                return new TangentArcElement();
            if (segmentType == typeof(IPIArcSegment))
                return new PIArcElement();
            if (segmentType == typeof(ISmoothCurveSegment))
                return new SmoothCurveElement();
            if (segmentType == typeof(IBestFitArcSegment))
                return new BestFitArcElement();
            return null;
        }
    }
}
