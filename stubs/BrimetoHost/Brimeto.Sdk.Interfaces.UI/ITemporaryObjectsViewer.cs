// Stand-in for Brimeto.Sdk.Interfaces.UI.ITemporaryObjectsViewer of the host application's SDK: draws temporary points and lines over the views.
using System.Drawing;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;

namespace Brimeto.Sdk.Interfaces.UI
{
    public interface ITemporaryObjectsViewer
    {
        void AddTransientGraphics();
        void Clear(bool removeOverlay = true);
        void RefreshViews();
        void AddPoint(Point3D point, double markerSize, Color color, int markerThickness = 50, string label = null);
        void AddPolySeg(PolySeg polySeg, PolySeg verticalPolySeg, Color color, int lineThickness = 50);
    }
}
