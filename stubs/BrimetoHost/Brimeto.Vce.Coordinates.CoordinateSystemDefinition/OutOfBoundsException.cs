// Stand-in for Brimeto.Vce.Coordinates.CoordinateSystemDefinition.OutOfBoundsException of the host application's SDK: a coordinate outside its system's area.
using System;

namespace Brimeto.Vce.Coordinates.CoordinateSystemDefinition
{
    public class OutOfBoundsException : Exception
    {
        public OutOfBoundsException() { }
        public OutOfBoundsException(string message) : base(message) { }
    }
}
