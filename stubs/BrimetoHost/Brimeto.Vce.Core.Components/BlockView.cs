// Stand-in for Brimeto.Vce.Core.Components.BlockView of the host application's SDK: a block definition, the container of the members a block insert draws.
namespace Brimeto.Vce.Core.Components
{
    /// <summary>A block definition: its members are drawn wherever a block reference inserts it.</summary>
    [System.Runtime.InteropServices.Guid("5E0C3B7A-2D41-4F0E-9C55-6A1B8E2F4D10")]
    public class BlockView : EntityContainerBase
    {
        public BlockView(uint serialNumber) : base(serialNumber) { }

        /// <summary>The block's base point.</summary>
        public Brimeto.Vce.Geometry.Point3D Origin { get; set; }
    }
}
