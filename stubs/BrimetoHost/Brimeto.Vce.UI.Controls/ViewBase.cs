// Stand-in for Brimeto.Vce.UI.Controls.ViewBase of the host application: the base of the controls its view windows draw in.
using System.Windows.Forms;

namespace Brimeto.Vce.UI.Controls
{
    public abstract class ViewBase : UserControl
    {
    

        /// <summary>A point of the view's page in project coordinates (the stand-in's views show the project at one unit a pixel
        /// from the origin).</summary>
        public virtual Brimeto.Vce.Geometry.Point3D ConvertPageToProject(Brimeto.Vce.Geometry.Point3D page) => page;
}
}
