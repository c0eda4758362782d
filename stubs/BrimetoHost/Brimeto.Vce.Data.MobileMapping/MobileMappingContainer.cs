// Stand-in for Brimeto.Vce.Data.MobileMapping.MobileMappingContainer of the host application's SDK: the project's container of mobile mapping missions and runs, made in the project on first use.
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.MobileMapping
{
    public class MobileMappingContainer : EntityContainerBase
    {
        public MobileMappingContainer(uint serialNumber)
            : base(serialNumber)
        {
        }

        public static MobileMappingContainer GetUniqueInstance(IProject project)
        {
            var root = project.GetMemberContainer(MandatoryContainers.Root);
            return root.OfType<MobileMappingContainer>().FirstOrDefault() ?? root.Add<MobileMappingContainer>();
        }
    
        /// <summary>The file each mission was read from, by mission name.</summary>
        public System.Collections.Generic.Dictionary<string, string> OriginalDataSources { get; } = new System.Collections.Generic.Dictionary<string, string>();
    
        /// <summary>The colours of the missions' trajectories by RMS of the processed navigation.</summary>
        public Brimeto.Vce.Data.MobileMapping.Visualization.ColorRanges ObnofenRMSColorLine { get; set; } = new Brimeto.Vce.Data.MobileMapping.Visualization.ColorRanges(new Brimeto.Vce.Data.MobileMapping.Visualization.RmsColorRange[0]);

        /// <summary>The colours of the processed and real-time parts of the trajectories.</summary>
        public System.Drawing.Color ColorOfProcessedTrajectory { get; set; } = System.Drawing.Color.Green;
        public System.Drawing.Color ColorOfRealTimeTrajectory { get; set; } = System.Drawing.Color.Orange;
    
        /// <summary>Puts the trajectory colours back as they are in a new project: no RMS colour line, the default colours.</summary>
        public void RestoreMissionColorizationSettings()
        {
            ObnofenRMSColorLine = new Brimeto.Vce.Data.MobileMapping.Visualization.ColorRanges(new Brimeto.Vce.Data.MobileMapping.Visualization.RmsColorRange[0]);
            ColorOfProcessedTrajectory = System.Drawing.Color.Green;
            ColorOfRealTimeTrajectory = System.Drawing.Color.Orange;
        }
    }
}
