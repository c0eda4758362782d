// Stand-in for Brimeto.Vce.Gem.Model3D of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Gem
{
    /// <summary>A surface model (triangulated terrain).</summary>
    public class Model3D : EntityBase
    {
        public Model3D(uint serialNumber) : base(serialNumber) { }

        /// <summary>Statistics of a surface (or a region of it) that a volume computation gathers.</summary>
        public struct SurfaceStats
        {
        }

        /// <summary>The short description the host shows for a surface classification.</summary>
        public static string SurfaceClassificationShortDescription(SurfaceClassification classification)
        {
            return classification == SurfaceClassification.f3DSurface ? "3D Surface" : classification.ToString();
        }
    }
}
