// Stand-in for Brimeto.Vce.Data.Results.SiteCalibration.SiteCalibrationResultBlock of the host application's SDK: the result of the
// project's site calibration (its largest 3D residual, meters); a project without a calibration has none.
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.Results.SiteCalibration
{
    public class SiteCalibrationResultBlock : EntityContainerBase
    {
        public SiteCalibrationResultBlock(uint serialNumber) : base(serialNumber) { }

        public double Max3DResidual { get; set; }

        /// <summary>The project's calibration result, or null when the project has none.</summary>
        public static SiteCalibrationResultBlock FindSiteCalibrationResultBlock(IProject project)
            => project.GetMemberContainer(MandatoryContainers.Root).OfType<SiteCalibrationResultBlock>().FirstOrDefault();
    }
}
