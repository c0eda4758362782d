// Stand-in for Brimeto.Vce.Coordinates.CoordinateSystemDefinition.OutOfBoundsException of the host application's SDK: a position lies outside the coordinate system's area.
using System;

namespace Brimeto.Vce.Coordinates.CoordinateSystemDefinition
{
    public class OutOfBoundsException : Exception
    {
        public OutOfBoundsException(string message) : base(message) { }
    }
}
