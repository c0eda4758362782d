// Stand-in for Brimeto.Vce.Core.GeometryCalcResult of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Core
{
    public class GeometryCalcResult
    {
        public double Area { get; set; }
        public double Length { get; set; }
        public double Elevation { get; set; }
        public double MinElevation { get; set; }
        public double MaxElevation { get; set; }
    }
}
