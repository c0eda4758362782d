// Stand-in for Brimeto.Vce.UI.BaseCommands.ProcessRawDataHelper of the host application: reprocessing a raw data block
// into project points and moving scans between stations, plain and in memory, with only the members the parts call.
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.UI.BaseCommands
{
    public static class ProcessRawDataHelper
    {
        /// <summary>Clones the block's records before a reprocessing (old serial number to clone): the stand-in's records are
        /// members already, so nothing needs cloning and the map comes back as given (or empty).</summary>
        public static Dictionary<uint, uint> CloneRawData(RawDataBlock block, Dictionary<uint, uint> clonedRawData)
            => clonedRawData ?? new Dictionary<uint, uint>();

        /// <summary>Puts each clone in the place of its original: the original is removed from its block.</summary>
        public static void ReplaceOldRawData(Dictionary<uint, uint> clonedRawData, IProject project)
        {
            var container = RawDataContainer.ProvideRawDataContainer(project);
            foreach (var pair in clonedRawData.Where(p => p.Key != p.Value))
                foreach (var block in container.RawDataBlocks)
                    if (block.Members.Remove(pair.Key))
                        block.Members.Add(pair.Value);
        }

        /// <summary>Processes the block: each point its records name becomes a project point (where there is none of that name).</summary>
        public static void ProcessRawData(RawDataBlock block, IProject project)
        {
            var points = RawDataContainer.ProvideRawDataContainer(project).PointManager;
            foreach (var record in block.RawData.OfType<RDPoint>().Where(r => !string.IsNullOrEmpty(r.PointID)))
                if (points.FindFirstPoint(record.PointID) == null)
                    block.RelatedObjects.Add(points.CreatePoint(record.PointID));
            block.Process();
        }

        /// <summary>Computes the project: the stand-in's points hold their coordinates already.</summary>
        public static void ComputeProject(IProject project) { }

        /// <summary>Moves the source station's scans (and their point cloud stations) to the target station.</summary>
        public static void TransferPointCloudStation(RDImageStation source, RDImageStation target, object progress)
        {
            foreach (var scan in source.Scans.OfType<PointCloudScan>().Where(s => s.PointCloudStation != null))
                scan.PointCloudStation.ParentStation = target;
            target.Scans.AddRange(source.Scans);
            source.Scans.Clear();
        }

        /// <summary>Gives the target station the source station's images too.</summary>
        public static void DuplicateImages(RDImageStation target, RDImageStation source, object progress)
            => target.Images.AddRange(source.Images.Where(i => !target.Images.Contains(i)));

        /// <summary>Computes the project again where its raw data changed since (the stand-in's points hold their coordinates already).</summary>
        public static void RecomputeProjectIfNecessary(IProject project) => ComputeProject(project);
    }
}
