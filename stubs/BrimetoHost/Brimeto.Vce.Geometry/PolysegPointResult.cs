// Stand-in for the result of Brimeto.Vce.Geometry.PolySeg.PolySeg.PointInPolyseg of the host application's SDK: callers read it as
// a Primitive (Face inside, Edge on the line, None outside) or as a Side (Inside, OnTop, Outside); it converts to and compares with both.
namespace Brimeto.Vce.Geometry
{
    /// <summary>Where a point lies against a closed line.</summary>
    public struct PolysegPointResult
    {
        private readonly Primitive value;

        private PolysegPointResult(Primitive value) { this.value = value; }

        public static implicit operator PolysegPointResult(Primitive value) => new PolysegPointResult(value);
        public static implicit operator Primitive(PolysegPointResult result) => result.value;
        public static implicit operator Side(PolysegPointResult result)
            => result.value == Primitive.Face ? Side.Inside : result.value == Primitive.Edge ? Side.OnTop : Side.Outside;
        public static explicit operator int(PolysegPointResult result) => (int)result.value;

        public static bool operator ==(PolysegPointResult result, Primitive value) => result.value == value;
        public static bool operator !=(PolysegPointResult result, Primitive value) => result.value != value;
        public static bool operator ==(PolysegPointResult result, Side side) => (Side)result == side;
        public static bool operator !=(PolysegPointResult result, Side side) => (Side)result != side;

        public override bool Equals(object obj)
            => obj is PolysegPointResult other ? other.value == value : obj is Primitive p ? p == value : obj is Side s && s == (Side)this;
        public override int GetHashCode() => value.GetHashCode();
        public override string ToString() => value.ToString();

        /// <summary>Read as a merge result: Internal inside, OnBoundary on the line, External outside.</summary>
        public static implicit operator MergeRegion(PolysegPointResult result)
            => result.value == Primitive.Face ? MergeRegion.Internal : result.value == Primitive.Edge ? MergeRegion.OnBoundary : MergeRegion.External;
        public static bool operator ==(PolysegPointResult result, MergeRegion value) => (MergeRegion)result == value;
        public static bool operator !=(PolysegPointResult result, MergeRegion value) => (MergeRegion)result != value;
    }
}
