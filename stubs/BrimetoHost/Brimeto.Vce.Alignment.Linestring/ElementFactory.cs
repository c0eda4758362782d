// Stand-in for Brimeto.Vce.Alignment.Linestring.ElementFactory of the host application's SDK: makes a line-string element of a segment kind and a location kind.
using System;

namespace Brimeto.Vce.Alignment.Linestring
{
    public static class ElementFactory
    {
        public static IElement Create(Type segmentType, Type locationType)
        {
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
    }
}
