// Stand-in for Brimeto.Vce.Core.GeometryCalc of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Core
{
    /// <summary>Area, length and elevations of a line (elevations from the heights of its points).</summary>
    public class GeometryCalc
    {
        private readonly IPolyseg line;
        public GeometryCalc(IPolyseg line, IProject project) { this.line = line; }

        public GeometryCalcResult CalcAreaLengthElevation()
        {
            var result = new GeometryCalcResult { Elevation = double.NaN, MinElevation = double.NaN, MaxElevation = double.NaN };
            var polyseg = line?.ComputePolySeg();
            if (polyseg == null || polyseg.Count == 0) return result;
            result.Length = polyseg.Length();
            if (polyseg.IsClosed) { polyseg.Area(out var area, out _, out _); result.Area = area; }
            var z = polyseg.ToPoint3DArray().Select(p => p.Z).Where(v => !double.IsNaN(v)).ToList();
            if (z.Count > 0)
            {
                result.MinElevation = z.Min();
                result.MaxElevation = z.Max();
                result.Elevation = z.Max() - z.Min() < 1e-9 ? z[0] : double.NaN;
            }
            return result;
        }
    }
}
