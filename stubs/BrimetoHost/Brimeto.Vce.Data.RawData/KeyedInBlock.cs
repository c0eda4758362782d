// Stand-in for Brimeto.Vce.Data.RawData.KeyedInBlock of the host application's SDK: the raw data block that holds
// records keyed in by hand (not imported from a file), with only the members the parts call.
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.RawData
{
    public class KeyedInBlock : RawDataBlock
    {
        public KeyedInBlock(uint serialNumber) : base(serialNumber) { }

        /// <summary>The kinds of keyed-in block a project can be given.</summary>
        public enum BlockType { PlainBlock }

        /// <summary>What the block is used for.</summary>
        public enum BlockUsageTypes { Simple }

        public BlockUsageTypes BlockUsageType { get; set; } = BlockUsageTypes.Simple;

        /// <summary>Adds a new keyed-in block to the project's raw data container.</summary>
        public static KeyedInBlock ProvideKeyedInBlock(IProject project, BlockType type)
            => RawDataContainer.ProvideRawDataContainer(project).Add<KeyedInBlock>();

        /// <summary>The stations among the block's records.</summary>
        public List<object> Stations => RawData.OfType<RDStation>().Cast<object>().ToList();

        /// <summary>Deletes the members with these serial numbers that the block made.</summary>
        public void DeleteRelatedObjects(List<uint> serialNumbers)
        {
            foreach (var serialNumber in serialNumbers)
            {
                var member = Concordance?.Lookup(serialNumber) as Brimeto.Vce.Interfaces.SnapIn.ISnapIn;
                if (member != null)
                    RelatedObjects.Remove(member);
                ((member as Brimeto.Vce.Interfaces.SnapIn.IProjectEntity)?.GetSite() as Brimeto.Vce.Core.Components.EntityContainerBase)?.Remove(serialNumber);
            }
        }
    }
}
