// Stand-in for Brimeto.Vce.Interfaces.SnapIn.ISelectionOfEntities of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>A selection of project entities.</summary>
    public interface ISelectionOfEntities : System.Collections.Generic.IEnumerable<ISnapIn>
    {
        /// <summary>Empties the selection.</summary>
        void Clear();

        /// <summary>Selects the entity of that serial number.</summary>
        void Add(uint serialNumber);

        /// <summary>Leaves the entity of that serial number out of the selection.</summary>
        void Remove(uint serialNumber);
    }
}
