// Stand-in for Brimeto.Vce.ForeignCad.BlockReference of the host application's SDK: an insert of a block definition in the drawing.
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.ForeignCad
{
    public class BlockReference : ViewableEntity
    {
        public BlockReference(uint serialNumber)
            : base(serialNumber)
        {
        }

        /// <summary>The serial number of the block definition inserted.</summary>
        public uint BlockDefinition { get; set; }

        /// <summary>The members of the block definition inserted (none when it is not in the project).</summary>
        public IEnumerable<ISnapIn> MyBlockDefinition()
            => (Concordance?.Lookup(BlockDefinition) as IEnumerable<ISnapIn>) ?? Enumerable.Empty<ISnapIn>();
    }
}
