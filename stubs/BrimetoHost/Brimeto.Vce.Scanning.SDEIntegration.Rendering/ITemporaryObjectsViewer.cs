// Stand-in for Brimeto.Vce.Scanning.SDEIntegration.Rendering.ITemporaryObjectsViewer of the host application's SDK: draws temporary points and lines over the views (the stand-in keeps them in a list).
using System.Drawing;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;

namespace Brimeto.Vce.Scanning.SDEIntegration.Rendering
{
    public interface ITemporaryObjectsViewer
    {
        void AddTransientGraphics();
        void Clear(bool all = false);
        void RefreshViews();
        void AddPoint(Point3D point, double size, Color color, int weight, string label = null);
        void AddPolySeg(PolySeg polySeg, string label, Color color, int weight);
    }
}
