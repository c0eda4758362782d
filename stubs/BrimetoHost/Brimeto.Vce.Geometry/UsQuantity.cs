// Stand-in for Brimeto.Vce.Geometry.UsQuantity of the host application's SDK: a length or area held in internal units (metres),
// read in US units.
namespace Brimeto.Vce.Geometry
{
    public struct UsQuantity
    {
        private readonly double value;

        private UsQuantity(double value) { this.value = value; }

        public static UsQuantity FromInternal(double value) => new UsQuantity(value);

        /// <summary>The length in inches.</summary>
        public double InIn => value / 0.0254;

        /// <summary>The area in acres.</summary>
        public double InAcres => value / 4046.8564224;

        public static implicit operator double(UsQuantity quantity) => quantity.value;
    }
}
