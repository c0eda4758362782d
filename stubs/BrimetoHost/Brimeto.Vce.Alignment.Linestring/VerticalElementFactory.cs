// Stand-in for Brimeto.Vce.Alignment.Linestring.VerticalElementFactory of the host application's SDK: makes a line string's vertical
// element of a kind (the stand-in knows the element with no curve, placed at a station).
using System;

namespace Brimeto.Vce.Alignment.Linestring
{
    public static class VerticalElementFactory
    {
        public static IStationVerticalElement Create(Type elementType, Type locationType)
        {
            if (elementType == typeof(IVerticalNoCurve) && locationType == typeof(IStationVerticalLocation))
                return new VerticalNoCurveElement();
            throw new NotSupportedException(elementType + " at " + locationType);
        }
    }
}
