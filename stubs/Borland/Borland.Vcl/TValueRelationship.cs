// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Types unit): the result of CompareValue, -1, 0 or 1, usable as an integer.
namespace Borland.Vcl
{
    public struct TValueRelationship
    {
        private readonly int value;

        private TValueRelationship(int value) { this.value = value; }

        public static readonly TValueRelationship LessThanValue = new TValueRelationship(-1);
        public static readonly TValueRelationship EqualsValue = new TValueRelationship(0);
        public static readonly TValueRelationship GreaterThanValue = new TValueRelationship(1);

        public static implicit operator int(TValueRelationship r) { return r.value; }

        /// <summary>
        /// Any int is clamped to its sign; Delphi's -1..1 subrange does not clamp.
        /// </summary>
        public static explicit operator TValueRelationship(int v) { return new TValueRelationship(v < 0 ? -1 : v > 0 ? 1 : 0); }

        public static bool operator ==(TValueRelationship a, TValueRelationship b) { return a.value == b.value; }
        public static bool operator !=(TValueRelationship a, TValueRelationship b) { return a.value != b.value; }

        public override bool Equals(object obj) { return obj is TValueRelationship && ((TValueRelationship)obj).value == value; }
        public override int GetHashCode() { return value; }
        public override string ToString() { return value.ToString(); }
    }
}
