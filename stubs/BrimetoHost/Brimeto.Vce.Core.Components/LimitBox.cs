// Stand-in for Brimeto.Vce.Core.Components.LimitBox of the host application's SDK: a limit box of a view; one standing in for
// another view's box (a proxy) is only registered with the project.
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Core.Components
{
    public class LimitBox : EntityBase
    {
        public LimitBox(uint serialNumber) : base(serialNumber) { }

        public bool UsingProxy { get; set; }

        /// <summary>The corner the box is placed from.</summary>
        public Brimeto.Vce.Geometry.Point3D Origin { get; set; }
    }
}
