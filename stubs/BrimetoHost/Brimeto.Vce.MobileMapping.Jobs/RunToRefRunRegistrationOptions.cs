// Stand-in for Brimeto.Vce.MobileMapping.Jobs.RunToRefRunRegistrationOptions of the host application's SDK: the options of the registration of a run to a reference run.

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class RunToRefRunRegistrationOptions
    {
        /// <summary>The run whose trajectory is adjusted.</summary>
        public Brimeto.Vce.Data.MobileMapping.MobileMappingRun2 AdjustedRun { get; set; }

        /// <summary>The run it is registered to.</summary>
        public Brimeto.Vce.Data.MobileMapping.MobileMappingRun2 ReferenceRun { get; set; }

        public string RegistrationName { get; set; }

        /// <summary>Whether the adjusted run's scans are generated again afterwards.</summary>
        public bool UpdateScans { get; set; }

        public bool ShowCuttingPlaneView { get; set; }

        /// <summary>The project of the adjusted run.</summary>
        public Brimeto.Vce.Core.Components.Project Project => AdjustedRun == null ? null : Brimeto.Vce.Core.Helper.GetHostProject(AdjustedRun);
    }
}
