// Stand-in for Brimeto.Vce.UI.Controls.ViewBase of the host application: the base of the controls its view windows draw in; it
// turns points of the view's page (its pixels) into project coordinates and back. The plain view has no drawing, so it finds neither.
using System.Drawing;
using System.Windows.Forms;
using Brimeto.Vce.Geometry;

namespace Brimeto.Vce.UI.Controls
{
    public abstract class ViewBase : UserControl
    {
        /// <summary>The project point under the pixel; undefined where the view shows nothing there.</summary>
        public virtual Point3D PickLocation(Point point) => Point3D.Undefined;

        /// <summary>The page (pixel) position of the project point; undefined where the view cannot show it.</summary>
        public virtual Point3D ConvertProjectToPage(Point3D point) => Point3D.Undefined;

        /// <summary>The project position of the page (pixel) point; undefined where the view cannot tell.</summary>
        public virtual Point3D ConvertPageToProject(Point3D point) => Point3D.Undefined;
    
        /// <summary>While set, the view's graphics cache is not rebuilt for each change (a drag sets it).</summary>
        public bool CachePaused { get; set; }
    }
}
