// Stand-in for Brimeto.Vce.Data.Measure.MeasureOnPointsBase of the host application's SDK: a measurement kept in the
// project, taken on points (its name, layer and colour).
using System.Drawing;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Data.Measure
{
    public abstract class MeasureOnPointsBase : EntityBase
    {
        protected MeasureOnPointsBase(uint serialNumber)
            : base(serialNumber)
        {
        }

        public uint Layer { get; set; }
        public Color Color { get; set; }
    }
}
