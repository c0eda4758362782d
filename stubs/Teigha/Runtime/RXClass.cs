// Stand-in for the CAD library's Teigha.Runtime.RXClass: run-time class descriptor.
using System;

namespace Teigha.Runtime
{
    [System.Serializable]
    public class RXClass
    {
        private readonly Type _type;

        private RXClass(Type type) { _type = type; }

        public string Name => _type.Name;
        /// <summary>
        /// Only the type name in upper case; the library gives the registered DXF name, such as
        /// LWPOLYLINE for a polyline.
        /// </summary>
        public string DxfName => _type.Name.ToUpperInvariant();

        public static RXClass GetClass(Type type) => new RXClass(type);

        public bool IsDerivedFrom(RXClass other) => other._type.IsAssignableFrom(_type);

        public override bool Equals(object obj) => obj is RXClass c && c._type == _type;
        public override int GetHashCode() => _type.GetHashCode();
        public static bool operator ==(RXClass a, RXClass b) => Equals(a, b);
        public static bool operator !=(RXClass a, RXClass b) => !Equals(a, b);
    }
}
