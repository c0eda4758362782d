// Stand-in for Brimeto.Vce.ForeignCad.BlockReference of the host application's SDK: an insert of a block definition in the
// drawing; its line is the first line of the definition it inserts.
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.ForeignCad
{
    public class BlockReference : LinearEntity, IPolyseg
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

        private IPolyseg FirstLine => MyBlockDefinition().OfType<IPolyseg>().FirstOrDefault();

        public PolySeg ComputePolySeg() => FirstLine?.ComputePolySeg();

        public PolySeg ComputePolySeg(ICoordinateSystemDefinition csd) => FirstLine?.ComputePolySeg(csd);

        public PolySeg ComputeVerticalPolySeg() => FirstLine?.ComputeVerticalPolySeg();

        /// <summary>Where the block is inserted.</summary>
        public Brimeto.Vce.Geometry.Point3D Position { get; set; }

        /// <summary>Where the block is inserted (its position).</summary>
        public Brimeto.Vce.Geometry.Point3D InsertionPoint { get => Position; set => Position = value; }

        /// <summary>The serial numbers of the insert's attributes.</summary>
        public List<uint> AttributeList { get; } = new List<uint>();
    }
}
