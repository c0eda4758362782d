// Stand-in for Brimeto.Vce.UI.Controls.PolylineCreateLinePanelHelper of the host application's SDK: makes the line panel's points a CAD polyline.
using System.Collections.Generic;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.UI.Controls
{
    /// <summary>Writes the points of a line as a polyline in the project's world view.</summary>
    public class PolylineCreateLinePanelHelper
    {
        public ISnapIn CreateLine(IProject project, IList<Point3D> points)
        {
            var world = ((Brimeto.Vce.Core.Components.Project)project).GetMemberContainer(MandatoryContainers.World);
            var line = (PolyLine)world.Add(typeof(PolyLine));
            foreach (Point3D p in points)
                line.AddNode(new PolyLine.PolyLineNode { X = p.X, Y = p.Y, Z = p.Z });
            return line;
        }
    }
}
