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
        /// <summary>The folder of the host's current project's data (made when asked and missing).</summary>
        public static string GetProjectFolder(bool create)
        {
            string folder = GetProjectFolder(Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice?.CurrentProject);
            if (create && !Directory.Exists(folder))
                Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>The path, or the path with " (n)" added, that names no folder or file yet.</summary>
        public static string GetUniqueFolderName(string path, bool checkFolders, bool checkFiles, bool addNumber)
        {
            string candidate = path;
            for (int n = 1; (checkFolders && Directory.Exists(candidate)) || (checkFiles && File.Exists(candidate)); n++)
            {
                if (!addNumber)
                    return null;
                candidate = string.Format("{0} ({1})", path, n);
            }
            return candidate;
        }

        /// <summary>The name, or the name with " (n)" added, that no other name in use has (compared without case).</summary>
        private static string Unique(string name, System.Collections.Generic.IEnumerable<string> used)
        {
            var taken = new System.Collections.Generic.HashSet<string>(System.Linq.Enumerable.Where(used, u => u != null), StringComparer.OrdinalIgnoreCase);
            string candidate = name;
            for (int n = 1; taken.Contains(candidate); n++)
                candidate = string.Format("{0} ({1})", name, n);
            return candidate;
        }

        /// <summary>The names the project's members go by: their names and the point names of raw data records.</summary>
        private static System.Collections.Generic.IEnumerable<string> MemberNames(IProject project)
        {
            var all = ((project as Brimeto.Vce.Core.Components.Project)?.Concordance as Brimeto.Vce.Core.Concordance)?.All
                ?? System.Linq.Enumerable.Empty<Brimeto.Vce.Interfaces.SnapIn.ISnapIn>();
            foreach (var member in System.Linq.Enumerable.ToList(all))
            {
                if (member is Brimeto.Vce.Data.RawData.RDPoint point)
                    yield return point.PointID;
                if (member is Brimeto.Vce.Data.RawData.RawDataBlock block && block.FileProperties.FullName != null)
                    yield return Path.GetFileNameWithoutExtension(block.FileProperties.FullName);
                if (member is Brimeto.Vce.Core.Transactions.SnapInTransact named)
                    yield return named.Name;
            }
        }

        /// <summary>A name for a new member of the project that no member has (the flags are not used here).</summary>
        public static string GetUniqueSnapInName(IProject project, string name, bool flag1, bool flag2, bool flag3) => Unique(name, MemberNames(project));

        /// <summary>A layer name that no layer of the collection has.</summary>
        public static string GetUniqueLayerName(string name, Brimeto.Vce.Core.Components.LayerCollection layers)
            => Unique(name, System.Linq.Enumerable.Select(System.Linq.Enumerable.OfType<Brimeto.Vce.Core.Components.Layer>(layers), l => l.Name));

        /// <summary>A crack name that no crack of the project has.</summary>
        public static string GetUniqueCrackName(IProject project, string name)
        {
            var all = ((project as Brimeto.Vce.Core.Components.Project)?.Concordance as Brimeto.Vce.Core.Concordance)?.All
                ?? System.Linq.Enumerable.Empty<Brimeto.Vce.Interfaces.SnapIn.ISnapIn>();
            return Unique(name, System.Linq.Enumerable.Select(System.Linq.Enumerable.OfType<CrackElm>(all), c => c.CrackName));
        }

        /// <summary>An image file name (prefix, name, extension) that no image of the project and no file of its folder has.</summary>
        public static string GetUniqueImageName(IProject project, string name, string extension, string prefix, bool overwrite)
        {
            var all = ((project as Brimeto.Vce.Core.Components.Project)?.Concordance as Brimeto.Vce.Core.Concordance)?.All
                ?? System.Linq.Enumerable.Empty<Brimeto.Vce.Interfaces.SnapIn.ISnapIn>();
            var used = System.Linq.Enumerable.ToList(System.Linq.Enumerable.Select(System.Linq.Enumerable.OfType<OrthoReferencedImage>(all), i => i.Filename));
            string folder = GetProjectFolder(project);
            string candidate = prefix + name + extension;
            for (int n = 1; !overwrite && (used.Contains(candidate) || File.Exists(Path.Combine(folder, candidate))); n++)
                candidate = string.Format("{0}{1} ({2}){3}", prefix, name, n, extension);
            return candidate;
        }

        /// <summary>Adds to the project a projection plane through the first three points (facing the given point where it can).</summary>
        public static Brimeto.Vce.Data.ProjectionPlanes.ProjectionPlane CreateProjectionPlane(System.Collections.Generic.List<Brimeto.Vce.Geometry.Point3D> points, Brimeto.Vce.Core.Components.Project project, Brimeto.Vce.Geometry.Point3D viewPoint)
        {
            if (points == null || points.Count < 3)
                return null;
            var a = points[1] - points[0];
            var b = points[2] - points[0];
            var normal = Brimeto.Vce.Geometry.Vector3D.CrossProduct(ref a, ref b);
            if (normal.Length < 1e-12)
                return null;
            var toView = viewPoint - points[0];
            if (Brimeto.Vce.Geometry.Vector3D.DotProduct(ref normal, ref toView) < 0)
                normal = normal * -1.0;
            var container = project.GetMemberContainer(MandatoryContainers.Root) as Brimeto.Vce.Core.Components.EntityContainerBase;
            var plane = (Brimeto.Vce.Data.ProjectionPlanes.ProjectionPlane)container.Add(typeof(Brimeto.Vce.Data.ProjectionPlanes.ProjectionPlane));
            plane.Origin = points[0];
            plane.Normal = normal / normal.Length;
            return plane;
        }
    }
}
