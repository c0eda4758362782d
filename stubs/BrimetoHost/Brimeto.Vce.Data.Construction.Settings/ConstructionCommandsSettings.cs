// Stand-in for Brimeto.Vce.Data.Construction.Settings.ConstructionCommandsSettings of the host application's SDK: the
// project's settings of the construction commands (one object per project), with the groups the takeoff commands keep
// there and named whole-number settings.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Data.Construction.Settings
{
    public class ConstructionCommandsSettings
    {
        private static readonly ConditionalWeakTable<IProject, ConstructionCommandsSettings> projectSettings = new ConditionalWeakTable<IProject, ConstructionCommandsSettings>();
        private readonly Dictionary<string, long> numbers = new Dictionary<string, long>();

        /// <summary>The key of the number the point elevator starts numbering at.</summary>
        public const string ElevatorPointStartingNumberConst = "ElevatorPointStartingNumber";

        public static ConstructionCommandsSettings ProvideObject(IProject project) => projectSettings.GetValue(project, p => new ConstructionCommandsSettings());

        public uint GetUInt32(string name) => numbers.TryGetValue(name, out long value) ? (uint)value : 0u;
        public void SetUInt32(string name, uint value) => numbers[name] = value;
        public int GetInt32(string name) => numbers.TryGetValue(name, out long value) ? (int)value : 0;
        public void SetInt32(string name, int value) => numbers[name] = value;

        public EarthworkVolumes CreateEarthworkVolumesSettings { get; } = new EarthworkVolumes();
        public DefineAreasOfInterest DefineAreasOfInterestSettings { get; } = new DefineAreasOfInterest();
        public TopsoilStrippingReplacement TopsoilStrippingReplacementSettings { get; } = new TopsoilStrippingReplacement();
        public StreamingCoordinateFilter StreamingCoordinateFilterSettings { get; } = new StreamingCoordinateFilter();

        /// <summary>Whether materials are shown by their names or by their display names.</summary>
        public enum MaterialDisplay
        {
            Name = 0,
            DisplayName = 1,
        }

        /// <summary>The earthwork volume command's settings: the volume unit of earthen materials (the project's when not
        /// set) and how materials are shown.</summary>
        public class EarthworkVolumes
        {
            public VolumeType EarthenUnits { get; set; }
            public MaterialDisplay MaterialDisplayOption { get; set; }
        }

        /// <summary>The define-areas-of-interest command's settings: the name of the next area and its collapsed panels.</summary>
        public class DefineAreasOfInterest
        {
            public string AoiName { get; set; } = string.Empty;
            public bool SelectionCollapsed { get; set; }
            public bool DigitizeCollapsed { get; set; }
        }

        /// <summary>The topsoil stripping/replacement command's settings: how the topsoil is given.</summary>
        public class TopsoilStrippingReplacement
        {
            public enum Modes
            {
                Depth,
            }

            public Modes Mode { get; set; }
        }

        /// <summary>The filter of streamed coordinates: a length and a width (NaN: no filter).</summary>
        public class StreamingCoordinateFilter
        {
            public double FilterLength { get; set; } = double.NaN;
            public double FilterWidth { get; set; } = double.NaN;
        }
    }
}
