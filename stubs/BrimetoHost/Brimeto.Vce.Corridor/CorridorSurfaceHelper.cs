// Stand-in for Brimeto.Vce.Corridor.CorridorSurfaceHelper of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Linq;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Corridor
{
    public static class CorridorSurfaceHelper
    {
        /// <summary>Adds the corridor's surface (named after it) to the project's surfaces and makes it the corridor's.</summary>
        public static Brimeto.Vce.Gem.Model3D CreateCorridorSurface(IProject project, Corridor corridor)
        {
            var surfaces = project.GetMemberContainer(MandatoryContainers.Surface);
            var surface = (Brimeto.Vce.Gem.Model3D)Brimeto.Vce.Interfaces.SnapIn.MemberManagementExtensions.Add(surfaces, typeof(Brimeto.Vce.Gem.Model3D));
            surface.Name = corridor.Name;
            surface.AlignmentSerialNumber = corridor.HorizontalAlignmentSerialNumber;
            corridor.Members.Add(surface);
            return surface;
        }

        /// <summary>The corridor's surface for one of its levels, made in the project of the site (the view the corridor's alignment is in).</summary>
        public static Brimeto.Vce.Gem.Model3D CreateCorridorSurface(object site, Corridor corridor, uint levelSerialNumber)
        {
            var project = (site as Brimeto.Vce.Core.EntityBase)?.GetProject() ?? corridor.GetProject();
            return CreateCorridorSurface(project, corridor);
        }
    }
}
