// Stand-in for Brimeto.Vce.Persistence.ComponentFactoryException of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;

namespace Brimeto.Vce.Persistence
{
    /// <summary>A component the factory cannot make (its type id is unknown or its type cannot be created).</summary>
    public class ComponentFactoryException : Exception
    {
        public ComponentFactoryException(string message) : base(message) { }
        public ComponentFactoryException(string message, Exception innerException) : base(message, innerException) { }
    }
}
