// Stand-in for the CAD library's Teigha.Runtime.RXObject: base of the managed wrappers.
using System;

namespace Teigha.Runtime
{
    [System.Serializable]
    public abstract class RXObject : ICloneable
    {
        private static long _next = 0x10000;

        public IntPtr UnmanagedObject { get; } = new IntPtr(System.Threading.Interlocked.Increment(ref _next));

        public virtual object Clone() => MemberwiseClone();

        public RXClass GetRXClass() => RXClass.GetClass(GetType());
    }
}
