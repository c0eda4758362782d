// Stand-in for Brimeto.Vce.Core.Components.BlockCollection of the host application's SDK: the project's container of block definitions.
namespace Brimeto.Vce.Core.Components
{
    /// <summary>The project's block definitions (each a <see cref="BlockView"/>).</summary>
    public class BlockCollection : EntityContainerBase
    {
        public BlockCollection(uint serialNumber) : base(serialNumber) { }

        /// <summary>Whether a block has the name.</summary>
        public bool Contains(string name) => System.Linq.Enumerable.Any(System.Linq.Enumerable.OfType<BlockView>(this), b => b.Name == name);
    }
}
