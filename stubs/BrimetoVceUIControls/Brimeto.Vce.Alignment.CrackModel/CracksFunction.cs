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

        /// <summary>A new crack in the project's world view on that layer, starting at the point.</summary>
        public static CrackElm CreateCrack(IProject project, Brimeto.Vce.Geometry.Point3D point, uint layer)
        {
            CrackElm crack = ((Brimeto.Vce.Core.Components.Project)project).GetMemberContainer(MandatoryContainers.WorldView).Add<CrackElm>();
            crack.Layer = layer;
            crack.CrackPoints.Add(new CrackElm.CrackPoint { Point = point, CreatedByUser = true });
            return crack;
        }

        /// <summary>Adds the point at the crack's end.</summary>
        public static void AddCrackPoint(ref CrackElm crack, CrackElm.CrackPoint point)
        {
            crack.CrackPoints.Add(point);
            crack.MarkGraphicsDirty();
        }

        /// <summary>Puts the point before the crack's point of that index (at the end for the count).</summary>
        public static void InsertCrackPoint(ref CrackElm crack, int index, CrackElm.CrackPoint point)
        {
            crack.CrackPoints.Insert(index, point);
            crack.MarkGraphicsDirty();
        }

        /// <summary>Takes the points of those indices out, the rest of the crack staying joined; a crack left with fewer than
        /// two points leaves the project (crack is then null).</summary>
        public static void RemoveCrackPoint(ref CrackElm crack, System.Collections.Generic.List<int> indices, IProject project)
        {
            var kept = new System.Collections.Generic.List<CrackElm.CrackPoint>();
            for (int i = 0; i < crack.CrackPoints.Count; i++)
                if (!indices.Contains(i)) kept.Add(crack.CrackPoints[i]);
            crack.CrackPoints = kept;
            crack.MarkGraphicsDirty();
            if (kept.Count < 2)
            {
                ((Brimeto.Vce.Core.Components.Project)project).GetMemberContainer(MandatoryContainers.WorldView).Remove(crack.SerialNumber);
                crack = null;
            }
        }

        /// <summary>Takes the points of those indices out and cuts the crack there: the first run of at least two points stays
        /// in the crack, each further one becomes a new crack of the same name, layer, image and width; runs of one point go.
        /// Where no run is left the crack leaves the project (crack is then null).</summary>
        public static void CutCrackPoint(ref CrackElm crack, System.Collections.Generic.List<int> indices, IProject project)
        {
            var runs = new System.Collections.Generic.List<System.Collections.Generic.List<CrackElm.CrackPoint>>();
            var run = new System.Collections.Generic.List<CrackElm.CrackPoint>();
            for (int i = 0; i <= crack.CrackPoints.Count; i++)
            {
                if (i == crack.CrackPoints.Count || indices.Contains(i))
                {
                    if (run.Count >= 2) runs.Add(run);
                    run = new System.Collections.Generic.List<CrackElm.CrackPoint>();
                }
                else
                    run.Add(crack.CrackPoints[i]);
            }
            var worldView = ((Brimeto.Vce.Core.Components.Project)project).GetMemberContainer(MandatoryContainers.WorldView);
            if (runs.Count == 0)
            {
                worldView.Remove(crack.SerialNumber);
                crack = null;
                return;
            }
            crack.CrackPoints = runs[0];
            crack.MarkGraphicsDirty();
            for (int r = 1; r < runs.Count; r++)
            {
                CrackElm piece = worldView.Add<CrackElm>();
                piece.CrackName = crack.CrackName;
                piece.Layer = crack.Layer;
                piece.ImageNumber = crack.ImageNumber;
                piece.ImageSerialNumber = crack.ImageSerialNumber;
                piece.ImagestationSerialNumber = crack.ImagestationSerialNumber;
                piece.DepthPlaneSerialNumber = crack.DepthPlaneSerialNumber;
                piece.RepresentativeWidth = crack.RepresentativeWidth;
                piece.CrackPoints = runs[r];
            }
        }

        /// <summary>The step crack widths are rounded to when shown and written, in millimetres.</summary>
        public static double WidthRounding { get; set; } = CRACK_WIDTH_DIGIT_PREC;
}
}
