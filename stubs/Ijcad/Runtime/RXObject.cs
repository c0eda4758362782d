// Stand-in for the CAD system's Itjp.Ijcad.Runtime.RXObject: base of the managed wrappers.
using System;

namespace Itjp.Ijcad.Runtime
{
    public abstract class RXObject : ICloneable
    {
        private static long _next = 0x10000;

        public IntPtr UnmanagedObject { get; } = new IntPtr(System.Threading.Interlocked.Increment(ref _next));

        public virtual object Clone() => MemberwiseClone();

        public RXClass GetRXClass() => RXClass.GetClass(GetType());

        /// <summary>The runtime class of a managed type.</summary>
        public static RXClass GetClass(Type type) => RXClass.GetClass(type);
    }
}
