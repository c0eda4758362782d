// Stand-in for the CAD library's Teigha.DatabaseServices.Handle: a drawing-wide object number.
using System;

namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public struct Handle : IEquatable<Handle>
    {
        public Handle(long value) { Value = value; }

        public long Value { get; }

        public bool Equals(Handle o) => Value == o.Value;
        public override bool Equals(object obj) => obj is Handle h && Equals(h);
        public override int GetHashCode() => Value.GetHashCode();
        public static bool operator ==(Handle a, Handle b) => a.Value == b.Value;
        public static bool operator !=(Handle a, Handle b) => a.Value != b.Value;
        public override string ToString() => Value.ToString("X");
    }
}
