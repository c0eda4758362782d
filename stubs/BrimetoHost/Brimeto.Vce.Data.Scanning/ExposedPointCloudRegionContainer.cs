// Stand-in for Brimeto.Vce.Data.Scanning.ExposedPointCloudRegionContainer of the host application's SDK: the project's container of point cloud regions, made in the project on first use.
using System.Linq;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.PointCloud;

namespace Brimeto.Vce.Data.Scanning
{
    public class ExposedPointCloudRegionContainer : EntityContainerBase, IExposedPointCloudRegionContainer
    {
        public ExposedPointCloudRegionContainer(uint serialNumber)
            : base(serialNumber)
        {
        }

        public static IExposedPointCloudRegionContainer GetInstance(IProject project)
        {
            var root = project.GetMemberContainer(MandatoryContainers.Root);
            return root.OfType<ExposedPointCloudRegionContainer>().FirstOrDefault() ?? root.Add<ExposedPointCloudRegionContainer>();
        }

        public IExposedPointCloudRegion Add() => Add<ExposedPointCloudRegion>();

        public string MakeUniqueRegionName(string name)
        {
            var names = this.OfType<IPointCloudRegion>().Select(r => r.Name).ToList();
            if (!names.Contains(name))
                return name;
            int n = 2;
            while (names.Contains(name + " (" + n + ")"))
                n++;
            return name + " (" + n + ")";
        }

        public Brimeto.Vce.Interfaces.PointCloudIntegration.IExposedPointCloudRegionContainerIntegration PrimeIntegration => new ContainerIntegration(this);

        /// <summary>The regions' operations on the clouds the project's scan database holds in memory.</summary>
        private sealed class ContainerIntegration : Brimeto.Vce.Interfaces.PointCloudIntegration.IExposedPointCloudRegionContainerIntegration
        {
            private readonly ExposedPointCloudRegionContainer container;

            public ContainerIntegration(ExposedPointCloudRegionContainer container)
            {
                this.container = container;
            }

            private Brimeto.Sde.Database Database => ((PointCloudDatabaseIntegration)ScanningWorkflows.Provide(container.HostingProject).Integration).Database;

            private static System.Collections.Generic.List<Brimeto.Sde.SdeXYZ> PointsOf(System.Collections.Generic.IEnumerable<IExposedPointCloudRegion> regions)
            {
                var points = new System.Collections.Generic.List<Brimeto.Sde.SdeXYZ>();
                foreach (var region in regions ?? Enumerable.Empty<IExposedPointCloudRegion>())
                {
                    var id = region?.Integration.Provide<Brimeto.Sde.CloudId>();
                    if (id != null)
                        points.AddRange(new Brimeto.Sde.Cloud(id).Points);
                }
                return points;
            }

            private IExposedPointCloudRegion NewRegion(string name, System.Collections.Generic.IEnumerable<Brimeto.Sde.SdeXYZ> points, System.Action<int> progress)
            {
                var region = container.Add();
                region.Name = name;
                region.ExternalObjectId = Database.AddCloudId(new Brimeto.Sde.Cloud(points)).Id;
                progress?.Invoke(100);
                return region;
            }

            public bool TryCombine(System.Collections.Generic.IEnumerable<IExposedPointCloudRegion> regions, IExposedPointCloudRegion hostRegion, System.Action<int> progress)
            {
                var added = PointsOf(regions.Where(r => r != hostRegion));
                if (hostRegion == null || added.Count == 0)
                    return false;
                var all = PointsOf(new[] { hostRegion });
                all.AddRange(added);
                hostRegion.ExternalObjectId = Database.AddCloudId(new Brimeto.Sde.Cloud(all)).Id;
                progress?.Invoke(100);
                return true;
            }

            public IExposedPointCloudRegion TryCreateRegion(System.Collections.Generic.IEnumerable<IExposedPointCloudRegion> regions, string name, System.Action<int> progress)
            {
                var points = PointsOf(regions);
                return points.Count == 0 ? null : NewRegion(name, points, progress);
            }

            public IExposedPointCloudRegion CreateRandomlySampledRegion(System.Collections.Generic.IEnumerable<IExposedPointCloudRegion> regions, string name, long maxPoints, bool preview, System.Action<int> progress)
            {
                var points = PointsOf(regions);
                if (points.Count > maxPoints)
                {
                    var random = new System.Random();
                    var kept = new System.Collections.Generic.HashSet<int>();
                    while (kept.Count < maxPoints)
                        kept.Add(random.Next(points.Count));
                    points = kept.OrderBy(i => i).Select(i => points[i]).ToList();
                }
                return NewRegion(name, points, progress);
            }

            /// <summary>Ground points: those within the tolerance above the lowest point of their cell (square cells in plan).</summary>
            public IExposedPointCloudRegion CreateGroundFilteredRegion(System.Collections.Generic.IEnumerable<IExposedPointCloudRegion> regions, string name, bool preview, System.Action<int> progress)
            {
                var points = PointsOf(regions);
                if (points.Count == 0)
                    return null;
                var cells = points.GroupBy(p => System.Tuple.Create((long)System.Math.Floor(p.X / GroundCellSize), (long)System.Math.Floor(p.Y / GroundCellSize)));
                var ground = cells.SelectMany(cell => { double low = cell.Min(p => p.Z); return cell.Where(p => p.Z <= low + GroundTolerance); }).ToList();
                return NewRegion(name, ground, progress);
            }

            /// <summary>The stand-in's clouds hold no intensities: their points read as intensity 0.</summary>
            public IExposedPointCloudRegion CreateLuminanceFilteredRegion(System.Collections.Generic.IEnumerable<IExposedPointCloudRegion> regions, string name, int minimumIntensity, int maximumIntensity, bool preview_mode_PointsOutsideTheRange, System.Action<int> progress)
            {
                const int intensity = 0;
                bool inRange = minimumIntensity <= intensity && intensity <= maximumIntensity;
                var points = inRange != preview_mode_PointsOutsideTheRange ? PointsOf(regions) : new System.Collections.Generic.List<Brimeto.Sde.SdeXYZ>();
                return NewRegion(name, points, progress);
            }

            public IExposedPointCloudRegion CreateSpatiallySampledRegion(System.Collections.Generic.IEnumerable<IExposedPointCloudRegion> regions, string name, long maxPoints, double resolution, bool preview, System.Action<int> progress)
            {
                if (!(resolution > 0))
                    throw new System.ArgumentOutOfRangeException(nameof(resolution));
                var cells = new System.Collections.Generic.HashSet<System.Tuple<long, long, long>>();
                var kept = new System.Collections.Generic.List<Brimeto.Sde.SdeXYZ>();
                foreach (var point in PointsOf(regions))
                {
                    var cell = System.Tuple.Create((long)System.Math.Floor(point.X / resolution), (long)System.Math.Floor(point.Y / resolution), (long)System.Math.Floor(point.Z / resolution));
                    if (cells.Add(cell))
                        kept.Add(point);
                    if (kept.Count >= maxPoints)
                        break;
                }
                return NewRegion(name, kept, progress);
            }
        }

        /// <summary>The project's default region, or null while it has none.</summary>
        public IDefaultExposedPointCloudRegion DefaultExposedPointCloudRegion => this.OfType<IDefaultExposedPointCloudRegion>().FirstOrDefault();

        public IDefaultExposedPointCloudRegion GetOrAddDefaultExposedPointCloudRegion() => DefaultExposedPointCloudRegion ?? Add<DefaultExposedPointCloudRegion>();

        /// <summary>The size of the cells the ground filter looks at, and how far above a cell's lowest point ground reaches.</summary>
        public const double GroundCellSize = 1.0, GroundTolerance = 0.2;
    }
}
