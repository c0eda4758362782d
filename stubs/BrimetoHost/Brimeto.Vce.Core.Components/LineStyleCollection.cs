// Stand-in for Brimeto.Vce.Core.Components.LineStyleCollection of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Core.Components
{
    /// <summary>The project's line styles.</summary>
    public class LineStyleCollection : EntityContainerBase
    {
        public LineStyleCollection(uint serialNumber) : base(serialNumber) { }

        /// <summary>The line style of the given serial number.</summary>
        public new ProjectLineStyle this[uint serialNumber] => (ProjectLineStyle)base[serialNumber];

        /// <summary>The line style of that name, null when there is none.</summary>
        public ProjectLineStyle this[string name] => System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OfType<ProjectLineStyle>(this), s => s.LSName == name);
    }
}
