// Stand-in for the CAD system's Itjp.Ijcad.Runtime.RXClass: run-time class descriptor.
using System;

namespace Itjp.Ijcad.Runtime
{
    public class RXClass : IDisposable
    {
        private readonly Type _type;

        private RXClass(Type type) { _type = type; }

        public string Name => _type.Name;
        public string DxfName => _type.Name.ToUpperInvariant();

        public static RXClass GetClass(Type type) => new RXClass(type);

        public bool IsDerivedFrom(RXClass other) => other._type.IsAssignableFrom(_type);

        public override bool Equals(object obj) => obj is RXClass c && c._type == _type;
        public override int GetHashCode() => _type.GetHashCode();

        /// <summary>The descriptor holds no native resource; releasing it does nothing.</summary>
        public void Dispose() { }
        public static bool operator ==(RXClass a, RXClass b) => Equals(a, b);
        public static bool operator !=(RXClass a, RXClass b) => !Equals(a, b);
    }
}
