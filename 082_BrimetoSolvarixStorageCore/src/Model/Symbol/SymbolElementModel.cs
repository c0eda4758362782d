/*
 * Base symbol element with a type id, a bound box, a coordinate list and a ValidBound flag; the
 * bound and coordinates are null until assigned. The line, Bezier and polyline subclasses add
 * nothing, while the circle subclass adds a radius.
 */
#region

using System.Collections.Generic;
using Brimeto.Solvarix.Storage.Core.Types;

#endregion

namespace Brimeto.Solvarix.Storage.Core.Model.Symbol
{
    public class SymbolElementModel
    {
        public SymbolType Id { get; set; }
        public RectangleBoxModel Bound { get; set; }
        public List<CoordinateModel> Coordinates { get; set; }

        public bool ValidBound { get; set; }
    }

    public class SymbolLineElementModel : SymbolElementModel
    {
    }

    public class SymbolBezierElementModel : SymbolElementModel
    {
    }

    public class SymbolCircleElementModel : SymbolElementModel
    {
        public double Radius { get; set; }
    }

    public class SymbolPolyLineElementModel : SymbolElementModel
    {
    }
}
