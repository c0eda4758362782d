// The drawer the orthorectified image panel hands the world views' transient graphics (UpdateTransientGraphics in the
// DirectRefresh form): while the panel shows its graphics and is on top, a marker where the picked station's camera
// stood and lines from it to the corners of the selected area.
using System.Drawing;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.SnapIn;
using Point3D = Brimeto.Vce.Geometry.Point3D;

namespace Brimeto.Vce.UI.ScanningCommands
{
    public partial class OrthorectifiedImageCmdUI
    {
        private void UpdateTransientGraphics(IBagControl bag, IRenderingFilter filter, IBlockRenderingContext context)
        {
            if (!this.TransientGraphics || !this.IsTopCommand)
            {
                return;
            }

            Point3D lens = GetStationLensePosition(this.SelectedStation);
            if (lens.Is3D == false)
            {
                return;
            }

            bag.IndependentMarker(lens.X, lens.Y, lens.Z, GraphicMarkerTypes.Sphere, this.SelectedStation.Name, Color.Gold);
            foreach (Point3D corner in this.SelectionRectangle.Corners)
            {
                bag.Polyline(0, Color.Gold.ToArgb(), new[] { lens, corner }, 2, 1);
            }
        }
    }
}
