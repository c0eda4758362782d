// Stand-in for Brimeto.Vce.Data.MobileMapping.Batch.MobileMappingBatchFile of the host application's SDK: a mobile mapping batch file in the project: its missions, settings (JSON) and what the batch generates and exports.
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.MobileMapping.BatchProcessor.BatchSettings;

namespace Brimeto.Vce.Data.MobileMapping.Batch
{
    public class MobileMappingBatchFile : EntityContainerBase, IMobileMappingBatchFileMember
    {
        public MobileMappingBatchFile(uint serialNumber)
            : base(serialNumber)
        {
        }

        public MobileMappingBatchFile ContainingBatchFile => this;

        /// <summary>The settings file the batch's settings were last read from or written to.</summary>
        public string FilePath { get; set; }

        /// <summary>The batch's settings, as JSON.</summary>
        public string BatchContent { get; set; }

        public bool GenerateScans { get; set; }
        public bool ColorizeScans { get; set; }
        public bool Classify { get; set; }

        /// <summary>The exports, comma separated (LAS, O3D, DOT3D, TMX).</summary>
        public string Export { get; set; } = string.Empty;

        /// <summary>The coordinate system of the batch as CSIB text (empty: the project's).</summary>
        public string CSIBString { get; set; }

        public string VCEProjectPath { get; set; }
        public int ExecutionId { get; set; }

        public void SetCoordinateSystemParameters(CSDInformation coordinateSystem) => CSIBString = coordinateSystem?.CSIB;

        /// <summary>The report of the batch's last execution, once written.</summary>
        public string BatchReportPath { get; set; }

        /// <summary>Adds a new batch file to the container.</summary>
        public static MobileMappingBatchFile CreateInstance(MobileMappingBatchContainer container) => container.Add<MobileMappingBatchFile>();
    }
}
