// Stand-in for Brimeto.Vce.Data.ProjectionPlanes.TemporaryCuttingPlaneController of the host application's SDK: the project member that
// draws the temporary cutting plane, kept under a fixed serial number; the parts set how opaque it is and ask it to be redrawn.
using Brimeto.Vce.Core;

namespace Brimeto.Vce.Data.ProjectionPlanes
{
    public class TemporaryCuttingPlaneController : EntityBase
    {
        /// <summary>The serial number the controller is kept under in a project.</summary>
        public const uint TemporaryControllerId = 0xFFFFFF01;

        public TemporaryCuttingPlaneController() : base(TemporaryControllerId) { }

        /// <summary>0 is fully transparent, 255 fully opaque.</summary>
        public byte Opacity { get; set; }

        /// <summary>Whether the plane waits to be drawn again.</summary>
        public bool GraphicsDirty { get; private set; }

        public void MarkGraphicsDirty() => GraphicsDirty = true;
    }
}
