// Stand-in for Brimeto.Vce.Alignment.CrackModel.CracksFunction of the host application's SDK: the host's helpers on cracks.
using System;
using System.IO;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Alignment.CrackModel
{
    public static class CracksFunction
    {
        /// <summary>The step crack widths are rounded to, in millimetres.</summary>
        public const double CRACK_WIDTH_DIGIT_PREC = 0.01;

        /// <summary>Rounds the width to the nearest multiple of the step.</summary>
        public static double RoundCrackWidth(double width, double step)
        {
            if (double.IsNaN(width) || step <= 0)
                return width;
            return Math.Round(Math.Round(width / step) * step, 10);
        }

        /// <summary>The folder of the project's data: beside its file, named after it (the current folder for a project of no file).</summary>
        public static string GetProjectFolder(IProject project)
        {
            string fileName = (project as Brimeto.Vce.Core.Components.Project)?.FileName;
            if (string.IsNullOrEmpty(fileName))
                return Directory.GetCurrentDirectory();
            return Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName));
        }

        /// <summary>Whether the text can name a crack: not empty nor blank, without control characters.</summary>
        public static bool CanRename(string name, IProject project)
            => !string.IsNullOrWhiteSpace(name) && !System.Linq.Enumerable.Any(name, char.IsControl);

        /// <summary>The project's first crack of that name; null where none has it.</summary>
        public static CrackElm FindFirst(string name, IProject project)
            => System.Linq.Enumerable.FirstOrDefault(System.Linq.Enumerable.OfType<CrackElm>(((Brimeto.Vce.Core.Components.Project)project).GetMemberContainer(MandatoryContainers.WorldView)), c => c.CrackName == name);
    
        /// <summary>The projection plane through the image's corners (its origin is the lower-left corner, its normal the
        /// cross product of the image's width and height directions); null where the corners span no plane.</summary>
        public static Brimeto.Vce.Geometry.Plane3D? CreateProjectionPlane(OrthoReferencedImage image, IProject project)
        {
            Brimeto.Vce.Geometry.Vector3D width = image.LowerRightGrid - image.LowerLeftGrid;
            Brimeto.Vce.Geometry.Vector3D height = image.UpperLeftGrid - image.LowerLeftGrid;
            Brimeto.Vce.Geometry.Vector3D normal = Brimeto.Vce.Geometry.Vector3D.CrossProduct(width, height);
            if (normal.Length == 0)
                return null;
            return new Brimeto.Vce.Geometry.Plane3D(normal.Direction, image.LowerLeftGrid);
        }
}
}
