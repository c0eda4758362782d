// Stand-in for Brimeto.Vce.Units.Numeric of the host application's SDK: the project's plain number unit, with the culture numbers
// are written in.
using System.Globalization;

namespace Brimeto.Vce.Units
{
    public class Numeric : NumericUnit
    {
        public CultureInfo Culture { get; set; } = CultureInfo.CurrentCulture;
    }
}
