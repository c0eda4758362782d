/*
 * Holds one named export profile (the object types to output, the layer name patterns to select,
 * and numeric options) and builds the built-in profiles. DeserializeSettings reads the user
 * profiles from the XML file through ExportDorsatraSettings, appends fresh built-ins from
 * LoadDefaultSettings and sorts the whole list by name. SerialiseSettings writes back only
 * profiles whose Protected flag is false, so the built-ins are never stored and are rebuilt on
 * every load. At export time GetValidLayerSerial turns the layer patterns into regular expressions
 * and returns the serial numbers of the matching layers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Brimeto.Vce.Core.Components;

namespace GARTEBEX.UI.Commands.Dorsatra
{
    public class ExportDorsatraSetting : INotifyPropertyChanged
    {
        #region Private Attribute
        /// <summary>
        /// Backing field for Name; it may hold null, which the getter turns into an empty string.
        /// </summary>
        string name;
        /// <summary>
        /// Takes the name passed to the two naming constructors, or else the first name set while
        /// it is still empty; the Name setter never overwrites it once it is filled.
        /// </summary>
        string filterName;
        List<OutputObjectType> outputTypeList;
        List<string> layerFilter;
        /// <summary>
        /// Defaults used by the constructors that don't copy another setting; the copy constructor
        /// takes the source's values instead.
        /// </summary>
        const double DefaultCrossSectionStationInterval = 20.0;
        const double DefaultPixelSize = 0.1;
        #endregion

        #region Definition
        /// <summary>
        /// Private aliases of the two list fields; unlike the public properties, they neither
        /// create a missing list nor copy an assigned one.
        /// </summary>
        private List<OutputObjectType> OutputObjectTypeContainer
        {
            get { return outputTypeList; }
            set { outputTypeList = value; }
        }

        private List<string> LayerFilterContainer
        {
            get { return layerFilter; }
            set { layerFilter = value; }
        }
        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The handler is copied to a local first, so a subscriber leaving between the null check
        /// and the call can't cause a null reference. Only the Name setter calls this, so other
        /// property changes raise no event.
        /// </summary>
        private void NotifyConverterPropertyChanged(string propName = "")
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propName));
            }
        }

        /// <summary>
        /// Leaves name unset, so Name reads as an empty string; the lists start empty and the
        /// interval and pixel size take their defaults.
        /// </summary>
        public ExportDorsatraSetting()
        {
            this.Protected = false;
            this.PixelSize = DefaultPixelSize;
            this.SelectUseLayer = false;
            this.CrossSectionStationInterval = DefaultCrossSectionStationInterval;
            this.OutputIndividualPointCloud = false;
            this.OutputObjectTypeContainer = new List<OutputObjectType>();
            this.LayerFilterContainer = new List<string>();
        }

        /// <summary>
        /// Built-in profiles are created with protectedItem true, which keeps them out of the saved
        /// file.
        /// </summary>
        public ExportDorsatraSetting(string name, bool protectedItem)
        {
            this.filterName = name;
            this.SelectUseLayer = false;
            this.LayerFilterContainer = new List<string>();
            this.OutputObjectTypeContainer = new List<OutputObjectType>();
            this.Protected = protectedItem;
            this.CrossSectionStationInterval = DefaultCrossSectionStationInterval;
            this.OutputIndividualPointCloud = false;
            this.Name = name;
            this.PixelSize = DefaultPixelSize;
        }

        /// <summary>
        /// Copies every option into new lists, so later edits to either setting don't reach the
        /// other. Protected is reset to false, so a copy of a built-in would be saved unless the
        /// caller sets Protected again, as LoadDefaultSettings does.
        /// </summary>
        public ExportDorsatraSetting(string name, ExportDorsatraSetting copySetting)
        {
            this.filterName = name;
            this.Name = name;
            this.Protected = false;
            this.LayerFilterContainer = new List<string>();
            copySetting.LayerFilter.ForEach(a => LayerFilterContainer.Add(a));
            this.OutputObjectTypeContainer = new List<OutputObjectType>();
            foreach (OutputObjectType type in copySetting.OutputObjectTypeContainer)
            {
                this.OutputObjectTypeContainer.Add(type);
            }
            this.SelectUseLayer = copySetting.SelectUseLayer;
            this.OutputIndividualPointCloud = copySetting.OutputIndividualPointCloud;
            this.PixelSize = copySetting.PixelSize;
            this.CrossSectionStationInterval = copySetting.CrossSectionStationInterval;
        }

        /// <summary>
        /// Lets list controls show the profile by its name; Name never returns null.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }

        public string Name
        { 
            get
            {
                if (this.name == null)
                {
                    this.name = string.Empty;
                }
                return this.name;
            }
            set
            {
                // Compares against the getter rather than the field, so assigning an empty string
                // to a fresh setting counts as no change and raises no event.
                if (string.Equals(this.Name, value)) { return; }
                if (string.IsNullOrEmpty(filterName))
                {
                    this.filterName = value;
                }
                this.name = value;
                this.NotifyConverterPropertyChanged(nameof(Name));
            }
        }

        public List<string> LayerFilter
        {
            get
            {
                if (this.layerFilter == null) { this.layerFilter = new List<string>(); }
                return this.layerFilter;
            }
            // Stores a copy of the assigned sequence, so the caller's list is not shared; a null
            // value throws from ToList.
            set { this.layerFilter = value.ToList(); }
        }

        public List<OutputObjectType> OutputObjectTypes
        {
            get
            {
                if (this.outputTypeList == null) { this.outputTypeList = new List<OutputObjectType>(); }
                return this.outputTypeList;
            }
            set { this.outputTypeList = value.ToList(); }
        }

        /// <summary>
        /// True for the built-in profiles from LoadDefaultSettings; SerialiseSettings drops those,
        /// so every saved profile carries false.
        /// </summary>
        public bool Protected { get; set; }

        public void AddLayerFilter(string filter)
        {
            // Goes through LayerFilter so the list exists before the field is used. The comparison
            // is ordinal and case-sensitive, so "Line" and "line" are kept as two separate
            // filters.
            if (!this.LayerFilter.Any(a => string.Equals(a, filter)))
            {
                this.layerFilter.Add(filter);
            }
        }

        public void RemoveLayerFilter(string filter)
        {
            // Removes every exact, case-sensitive copy of filter.
            this.layerFilter.RemoveAll(a => string.Equals(a, filter));
        }

        public void AddOutputType(OutputObjectType type)
        {
            // Keeps the list free of duplicates. The OutputObjectTypes setter does not check for
            // duplicates, and RemoveOutputType drops only the first match.
            if(!this.OutputObjectTypes.Contains(type))
            {
                this.outputTypeList.Add(type);
            }
        }

        public void RemoveOutputType(OutputObjectType type)
        {
            if (this.OutputObjectTypes.Contains(type))
            {
                this.outputTypeList.Remove(type);
            }
        }

        public bool SelectUseLayer { get; set; }

        public double CrossSectionStationInterval { get; set; }

        public double PixelSize { get; set; }

        public bool OutputIndividualPointCloud { get; set; }

        public List<uint> GetValidLayerSerial(Brimeto.Vce.Core.Components.LayerCollection layerCollection)
        {
            List<uint> validSerialNumbers = new List<uint>();
            List<Regex> validFilters = new List<Regex>();
            foreach(var filter in this.LayerFilterContainer)
            {
                if(GenerateRegex(filter, out var filterRegex))
                {
                    validFilters.Add(filterRegex);
                }
            }
            foreach (Layer layer in layerCollection)
            {
                if(validFilters.Any(a => a.IsMatch(layer.Name)))
                {
                    validSerialNumbers.Add(layer.SerialNumber);
                }
            }
            return validSerialNumbers;
        }

        #region Save & Load
        /// <summary>
        /// Escapes the filter so that only * and ? act as wildcards: * becomes any run of non-dot
        /// characters and ? becomes one non-dot character. The optional leading group lets a layer
        /// name carry any prefix ending in " - " before the pattern. The match is anchored at both
        /// ends and is case-sensitive. Returns true only when the built expression matches the
        /// filter text itself; GetValidLayerSerial skips filters that fail this test.
        /// </summary>
        static bool GenerateRegex(string filterString, out Regex filterRegex)
        {
            string noSpecialCharacter = Regex.Escape(filterString);
            string convertWildcard = noSpecialCharacter.Replace(@"\*", @"[^.]*").Replace(@"\?", @"[^.]");
            filterRegex = new Regex(@"^(?:.* - )?" + convertWildcard + @"$");
            return filterRegex.IsMatch(filterString);
        }

        public static string GetSettingPath()
        {
            return Path.Combine(ExportDorsatraSettings.SettingPath, ExportDorsatraSettings.FileName);
        }

        /// <summary>
        /// Protected built-ins are filtered out, so the file holds only user profiles.
        /// </summary>
        public static void SerialiseSettings(IReadOnlyList<ExportDorsatraSetting> settings)
        {
            ExportDorsatraSettings.SerializeSettings(settings.Where(x=> x.Protected == false));
        }

        /// <summary>
        /// A null or empty fileName reads the default file in the user app data folder, and a
        /// missing or unreadable file yields only the built-ins. The built-ins are created anew on
        /// each call, and the merged list is sorted by Name with the default string comparer.
        /// </summary>
        public static IReadOnlyList<ExportDorsatraSetting> DeserializeSettings(string fileName = null)
        {
            var userSettings = ExportDorsatraSettings.DeserializeSettings(fileName);
            userSettings.AddRange(LoadDefaultSettings());
            return userSettings.OrderBy(x => x.Name).ToList();
        }

        /// <summary>
        /// Builds eight profiles, all protected. Filter strings come from the string table, and the
        /// numbered variants are formatted with each output type's integer value.
        /// </summary>
        private static IReadOnlyList<ExportDorsatraSetting> LoadDefaultSettings()
        {
            var result = new List<ExportDorsatraSetting>();

            string filterText = StrongTypedStringTable.ExportDorsatraSetting_FilterText;
            string filterPoint = StrongTypedStringTable.ExportDorsatraSetting_FilterPoint;
            string filterLine = StrongTypedStringTable.ExportDorsatraSetting_FilterLine;
            string filterLineNumber = string.Format(StrongTypedStringTable.ExportDorsatraSetting_FilterNumber, (int)OutputObjectType.Line);
            string filterMeshNumber = string.Format(StrongTypedStringTable.ExportDorsatraSetting_FilterNumber, (int)OutputObjectType.Mesh);
            string filterSurveyPointNumber = string.Format(StrongTypedStringTable.ExportDorsatraSetting_FilterNumber, (int)OutputObjectType.SurveyPoint);
            string filterAlignmentNumber = string.Format(StrongTypedStringTable.ExportDorsatraSetting_FilterNumber, (int)OutputObjectType.Alignment);
            string filterCrossSectionNumber = string.Format(StrongTypedStringTable.ExportDorsatraSetting_FilterNumber, (int)OutputObjectType.CrossSection);
            string filterImageNumber = string.Format(StrongTypedStringTable.ExportDorsatraSetting_FilterNumber, (int)OutputObjectType.Image);
            string filterSurfaceNumber = string.Format(StrongTypedStringTable.ExportDorsatraSetting_FilterNumber, (int)OutputObjectType.Surface);
            string filterPointCloudNumber = string.Format(StrongTypedStringTable.ExportDorsatraSetting_FilterNumber, (int)OutputObjectType.PointCloud);
            string filterStructureNumber = string.Format(StrongTypedStringTable.ExportDorsatraSetting_FilterNumber, (int)OutputObjectType.Structure);

            var defaultSetting_CADNonFilter = new ExportDorsatraSetting(StrongTypedStringTable.ExportDorsatraSetting_DefaultSettingCADNonFilter, true);
            defaultSetting_CADNonFilter.AddOutputType(OutputObjectType.Point);
            defaultSetting_CADNonFilter.AddOutputType(OutputObjectType.Line);
            defaultSetting_CADNonFilter.AddOutputType(OutputObjectType.Mesh);
            result.Add(defaultSetting_CADNonFilter);

            // Inherits the three output types of the CAD profile. The copy constructor clears
            // Protected, so it is set back here, and layer selection is switched on with the
            // twelve filters built above.
            var defaultSetting_CADFilter = new ExportDorsatraSetting(StrongTypedStringTable.ExportDorsatraSetting_DefaultSettingCADFilter, defaultSetting_CADNonFilter);
            defaultSetting_CADFilter.Protected = true;
            defaultSetting_CADFilter.SelectUseLayer = true;
            defaultSetting_CADFilter.AddLayerFilter(filterText);
            defaultSetting_CADFilter.AddLayerFilter(filterPoint);
            defaultSetting_CADFilter.AddLayerFilter(filterLine);
            defaultSetting_CADFilter.AddLayerFilter(filterLineNumber);
            defaultSetting_CADFilter.AddLayerFilter(filterMeshNumber);
            defaultSetting_CADFilter.AddLayerFilter(filterSurveyPointNumber);
            defaultSetting_CADFilter.AddLayerFilter(filterAlignmentNumber);
            defaultSetting_CADFilter.AddLayerFilter(filterCrossSectionNumber);
            defaultSetting_CADFilter.AddLayerFilter(filterImageNumber);
            defaultSetting_CADFilter.AddLayerFilter(filterSurfaceNumber);
            defaultSetting_CADFilter.AddLayerFilter(filterPointCloudNumber);
            defaultSetting_CADFilter.AddLayerFilter(filterStructureNumber);
            result.Add(defaultSetting_CADFilter);

            var defaultSetting_Road = new ExportDorsatraSetting(StrongTypedStringTable.ExportDorsatraSetting_DefaultSettingRoad, true);
            defaultSetting_Road.AddOutputType(OutputObjectType.Alignment);
            defaultSetting_Road.AddOutputType(OutputObjectType.CrossSection);
            result.Add(defaultSetting_Road);

            var defaultSetting_Point = new ExportDorsatraSetting(StrongTypedStringTable.ExportDorsatraSetting_DefaultSettingPoint, true);
            defaultSetting_Point.Protected = true;
            defaultSetting_Point.AddOutputType(OutputObjectType.SurveyPoint);
            result.Add(defaultSetting_Point);

            var defaultSetting_Surface = new ExportDorsatraSetting(StrongTypedStringTable.ExportDorsatraSetting_DefaultSettingSurface, true);
            defaultSetting_Surface.Protected = true;
            defaultSetting_Surface.AddOutputType(OutputObjectType.Surface);
            result.Add(defaultSetting_Surface);

            var defaultSetting_PointCloud = new ExportDorsatraSetting(StrongTypedStringTable.ExportDorsatraSetting_DefaultSettingPointCloud, true);
            defaultSetting_PointCloud.Protected = true;
            defaultSetting_PointCloud.OutputIndividualPointCloud = false;
            defaultSetting_PointCloud.AddOutputType(OutputObjectType.PointCloud);
            result.Add(defaultSetting_PointCloud);

            // Differs from the point cloud profile above only in its name and in
            // OutputIndividualPointCloud.
            var defaultSetting_PointCloudIndividual = new ExportDorsatraSetting(StrongTypedStringTable.ExportDorsatraSetting_DefaultSettingPointCloudIndividually, true);
            defaultSetting_PointCloudIndividual.Protected = true;
            defaultSetting_PointCloudIndividual.OutputIndividualPointCloud = true;
            defaultSetting_PointCloudIndividual.AddOutputType(OutputObjectType.PointCloud);
            result.Add(defaultSetting_PointCloudIndividual);

            var defaultSetting_Imagery = new ExportDorsatraSetting(StrongTypedStringTable.ExportDorsatraSetting_DefaultSettingImange, true);
            defaultSetting_Imagery.Protected = true;
            defaultSetting_Imagery.AddOutputType(OutputObjectType.Image);
            result.Add(defaultSetting_Imagery);
            return result;
        }

        #endregion

        #region Definition
        /// <summary>
        /// Read from the string table once, when the class is first used.
        /// </summary>
        public static readonly string DefaultName = StrongTypedStringTable.ExportDorsatraSetting_DefaultNewName;
        internal const string FileExtention = "exml";
        #endregion
    }
}
