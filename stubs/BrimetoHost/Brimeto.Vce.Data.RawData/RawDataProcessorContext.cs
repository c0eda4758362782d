// Stand-in for Brimeto.Vce.Data.RawData.RawDataProcessorContext of the host application's SDK: the settings and outcome of turning raw records into points.
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.RawData
{
    public class RawDataProcessorContext
    {
        public RawDataProcessorContext(IProject project)
        {
            Project = project;
        }

        public IProject Project { get; }

        /// <summary>How many points of one name the processing creates before it refuses more.</summary>
        public int MaxDuplicatePoints { get; set; } = 1;

        public ICoordinateSystemUI ImportDialogs { get; set; }

        /// <summary>True once the processing created or updated at least one point.</summary>
        public bool Success { get; set; }
    }
}
