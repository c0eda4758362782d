// Stand-in for Brimeto.Vce.Coordinates.CoordinateSystemDefinitionException of the host application's SDK: a project's coordinate system definition could not be used; the UI shows its message.
using System;

namespace Brimeto.Vce.Coordinates
{
    public class CoordinateSystemDefinitionException : Exception
    {
        public CoordinateSystemDefinitionException(string message)
            : base(message)
        {
        }
    }
}
