// Stand-in for Brimeto.Vce.MobileMapping.Jobs.ScanProcessorOptions of the host application's SDK: the options of the generation of point cloud scans from a mission's scanner data.

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class ScanProcessorOptions
    {
        /// <summary>The project the scans are generated in.</summary>
        public Brimeto.Vce.Interfaces.Client.IProject Project { get; set; }

        /// <summary>How the scanner data are filtered when scans are generated.</summary>
        public TmxProcessingOptions TmxProcessing { get; } = new TmxProcessingOptions();

        /// <summary>The runs whose scans are processed.</summary>
        public System.Collections.Generic.IEnumerable<Brimeto.Vce.Data.MobileMapping.MobileMappingRun2> Runs { get; set; }

        /// <summary>The trajectory version the scans are placed on.</summary>
        public Brimeto.Vce.Data.MobileMapping.Traceability.TrajectoryVersion TrajectoryVersion { get; set; }

        /// <summary>What the processing does.</summary>
        public Brimeto.Vce.Data.MobileMapping.ScanGenerationType ScanGenerationType { get; set; }

        /// <summary>How the scans are coloured from the panoramic images.</summary>
        public ScanColorizationOptions ColorizationOptions { get; } = new ScanColorizationOptions();

        /// <summary>Whether the project is saved before the scans are written.</summary>
        public bool DoProjectSave { get; set; }

        /// <summary>What the client hands to itself when the job is completed.</summary>
        public object CustomPayload { get; set; }
    }
}
