// Stand-in for the host's Vis SDK: a project's publish settings (destination, what to publish, offsets), one set per project.
using System.Runtime.CompilerServices;
using Brimeto.Vce.Core.Components;

namespace Brimeto.Vis.Model
{
    public class CPublishSettings
    {
        /// <summary>Stands for "all" in a list of layers or files to publish.</summary>
        public const string ALL_LAYERS = "*";

        private static readonly ConditionalWeakTable<Project, CPublishSettings> s_oSettings = new ConditionalWeakTable<Project, CPublishSettings>();

        public static CPublishSettings Get(Project oProject) => s_oSettings.GetValue(oProject, p => new CPublishSettings());

        public string DestinationFolder { get; set; } = string.Empty;
        public string FilespaceID { get; set; } = string.Empty;
        public bool PublishProjectFile { get; set; } = true;
        public bool PublishGeoreferencedImages { get; set; }
        public bool PublishLayers { get; set; }
        public string LayersToPublish { get; set; } = ALL_LAYERS;
        public bool LabelPoints { get; set; }
        public bool PublishSnapshotsFolder { get; set; }
        public bool PublishSnapshots3dFolder { get; set; }
        public bool PublishGePanoramaFolder { get; set; }
        public string SnapshotFilesToPublish { get; set; } = ALL_LAYERS;
        public string Snapshot3DFilesToPublish { get; set; } = ALL_LAYERS;
        public string PanoramaFilesToPublish { get; set; } = ALL_LAYERS;
        public double EastingOffset { get; set; }
        public double NorthingOffset { get; set; }
    }
}
