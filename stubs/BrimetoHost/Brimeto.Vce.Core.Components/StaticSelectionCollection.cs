// Stand-in for Brimeto.Vce.Core.Components.StaticSelectionCollection of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Core.Components
{
    /// <summary>The project's container of named selection sets (StaticSelection members).</summary>
    public class StaticSelectionCollection : EntityContainerBase
    {
        public StaticSelectionCollection(uint serialNumber) : base(serialNumber) { }
    }
}
