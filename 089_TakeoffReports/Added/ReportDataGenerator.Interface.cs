// Members of ReportDataGenerator that its interface names, as the interface describes
// them: the errors met on the areas of interest, and the outside boundary of the loaded surfaces.
using System.Collections.Generic;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Geometry.PolySeg;

namespace Takeoff.Reports
{
    public partial class ReportDataGenerator
    {
        private readonly List<string> aoiErrorMessages = new List<string>();

        /// <summary>The error messages of the areas of interest that were not valid.</summary>
        public List<string> AOIError => aoiErrorMessages;

        /// <summary>The outline of the design surface, or of the existing surface when the design one has none.</summary>
        public PolySeg GetOutsideBoundary()
        {
            foreach (uint serial in new[] { DesignSurfaceSerial, ExistingSurfaceSerial })
            {
                if (serial != 0 && project?.Concordance.Lookup(serial) is Model3D model && model.Boundary != null)
                    return model.Boundary;
            }
            return null;
        }
    }
}
