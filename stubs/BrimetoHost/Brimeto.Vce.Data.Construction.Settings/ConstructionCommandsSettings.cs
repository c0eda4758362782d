// Stand-in for Brimeto.Vce.Data.Construction.Settings.ConstructionCommandsSettings of the host application's SDK: the
// project's settings of the construction commands (one object per project), with the groups the takeoff commands keep
// there and named whole-number settings.
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Data.Construction.Settings
{
    public class ConstructionCommandsSettings : Brimeto.Vce.Core.EntityBase, Brimeto.Vce.Interfaces.ICommandSettings
    {
        private static readonly ConditionalWeakTable<IProject, ConstructionCommandsSettings> projectSettings = new ConditionalWeakTable<IProject, ConstructionCommandsSettings>();
        private readonly Dictionary<string, long> numbers = new Dictionary<string, long>();

        /// <summary>The key of the number the point elevator starts numbering at.</summary>
        public const string ElevatorPointStartingNumberConst = "ElevatorPointStartingNumber";

        public static ConstructionCommandsSettings ProvideObject(IProject project) => projectSettings.GetValue(project, p => (p as IEnumerable<Brimeto.Vce.Interfaces.SnapIn.ISnapIn>)?.OfType<ConstructionCommandsSettings>().FirstOrDefault() ?? new ConstructionCommandsSettings());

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
            public double StrippingThickness { get; set; } = double.NaN;
            public string AreaName { get; set; } = string.Empty;
            public bool SelectionCollapsed { get; set; }
            public bool DigitizeCollapsed { get; set; }
        }

        /// <summary>The filter of streamed coordinates: a length and a width (NaN: no filter).</summary>
        public class StreamingCoordinateFilter
        {
            public double FilterLength { get; set; } = double.NaN;
            public double FilterWidth { get; set; } = double.NaN;
        }

        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        /// <summary>A named setting of the construction commands, or the default when it was never set.</summary>
        public int GetInt32(string key, int defaultValue) => numbers.TryGetValue(key, out long value) ? (int)value : defaultValue;
        public uint GetUInt32(string key, uint defaultValue) => numbers.TryGetValue(key, out long value) ? (uint)value : defaultValue;
        public double GetDouble(string key, double defaultValue) => values.TryGetValue(key, out object value) && value is double d ? d : defaultValue;
        public bool GetBoolean(string key, bool defaultValue) => values.TryGetValue(key, out object value) && value is bool b ? b : defaultValue;
        public string GetString(string key, string defaultValue) => values.TryGetValue(key, out object value) && value is string t ? t : defaultValue;
        public void SetDouble(string key, double value) => values[key] = value;
        public void SetBoolean(string key, bool value) => values[key] = value;
        public void SetString(string key, string value) => values[key] = value;

        /// <summary>Settings kept beside the project (see ProvideObject).</summary>
        public ConstructionCommandsSettings() : base(0) { }

        /// <summary>Settings held by the project as one of its members.</summary>
        public ConstructionCommandsSettings(uint serialNumber) : base(serialNumber) { }

        /// <summary>The text stored under the key (null where none is).</summary>
        public string GetString(string key) => GetString(key, null);

        /// <summary>The value stored under the key; 0 where none is.</summary>
        public double GetDouble(string key) => GetDouble(key, 0.0);

    
        /// <summary>The other creating commands' settings: the layer they put new entities on (0 for the current layer).</summary>
        public class MiscCommands
        {
            public uint CreateCmdsLayer { get; set; }
        }

        public MiscCommands MiscCommandsSettings { get; } = new MiscCommands();

        /// <summary>The key of the command that places entities by a matrix (its caption names the results of the cross-section transform).</summary>
        public const string Option_EntityMatrixXY_epic = "Option_EntityMatrixXY_epic";

        /// <summary>A flag setting (false when never set).</summary>
        public bool GetBoolean(string key) => GetBoolean(key, false);
}
}
