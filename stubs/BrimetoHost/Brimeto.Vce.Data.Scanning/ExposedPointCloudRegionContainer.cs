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

        public IExposedPointCloudRegion Add() => Add<PointCloudRegion>();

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
    }
}
