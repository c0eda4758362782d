// Stand-in for Brimeto.Vce.Data.Measure.MeasureCollection of the host application's SDK: the project's container of
// measurements, with the layer new ones go to and unique names.
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.Data.Measure
{
    public class MeasureCollection : EntityContainerBase
    {
        public MeasureCollection(uint serialNumber)
            : base(serialNumber)
        {
        }

        public static MeasureCollection ProvideMeasureCollection(IProject project)
        {
            var root = project.GetMemberContainer(MandatoryContainers.Root);
            return root.OfType<MeasureCollection>().FirstOrDefault() ?? root.Add<MeasureCollection>();
        }

        /// <summary>The layer new measurements go to (0 for none).</summary>
        public uint DefaultLayerForMeasure { get; set; }

        /// <summary>The name, or the name with the first free number after it (" 2", " 3", ...) if a measurement has it.</summary>
        public string GetUniqueName(string name)
        {
            var names = this.OfType<MeasureOnPointsBase>().Select(m => m.Name).ToList();
            if (!names.Contains(name))
                return name;
            int n = 2;
            while (names.Contains(name + " " + n))
                n++;
            return name + " " + n;
        }
    }
}
