/*
 * Keeps a list of PavementToleranceSetting entries for the finished pavement report and moves that
 * list to and from an XML file through XmlSerializer. SerializeSettings wraps the given entries in
 * a new instance, which carries the current file version, and overwrites the file under
 * SettingPath. DeserializeSettings reads either that file or a path the caller gives back into an
 * instance and returns a copy of its list. For the stored file only, a FileVersion other than 1
 * makes DeserializeSettings append the entries from GetDefaultSettings for that version.
 * GetDefaultSettings builds the built-in entries only for a negative version, and each failure
 * while reading ends in an empty list rather than an exception.
 */
namespace GARTEBEX.UI.Commands
{
    using System;
    using System.IO;
    using System.Text;
    using System.Xml;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;
    using static GARTEBEX.UI.Reports.FinishedPavementReport;
    using Brimeto.DiskIO;

    /// <summary>
    /// A settings object holding a list of <see cref="PavementToleranceSetting"/> to be used by <see cref="FinishedPavementReport"/>.
    /// </summary>
    public class FinishedPavementReportSettings
    {
        /// <summary>
        /// Combined with SettingPath to form the default file location. SerializeSettings always
        /// writes here, and DeserializeSettings reads here whenever its argument is null or empty,
        /// so renaming this orphans files written under the old name.
        /// </summary>
        internal const string FileName = "FinishedPavementReportSettings.fprsettings";
        /// <summary>
        /// Static readonly, so the value of SearchPath.UserAppDataPath is taken once, when the type
        /// is first initialized, and every later call reuses it.
        /// </summary>
        internal static readonly string SettingPath = SearchPath.UserAppDataPath;
        /// <summary>
        /// Written into each file that SerializeSettings produces, through the initial value of
        /// fileVersion. DeserializeSettings treats only version 1 as needing no defaults appended,
        /// so if this constant is raised without a matching case there, freshly saved files go
        /// through the default branch on the next load.
        /// </summary>
        private const int currentVersion = 1;
        /// <summary>
        /// Backing store for Settings and the element list that XmlSerializer writes and reads.
        /// </summary>
        private List<PavementToleranceSetting> settings;
        /// <summary>
        /// Starts at currentVersion, so a new instance serializes as version 1. A deserialized
        /// instance keeps 1 unless the XML supplies another FileVersion, because XmlSerializer
        /// creates the object through the parameterless constructor before it fills the members.
        /// </summary>
        private int fileVersion = currentVersion;

        /// <summary>
        /// Initializes new instance of <see cref="FinishedPavementReportSettings"/>.
        /// </summary>
        public FinishedPavementReportSettings()
        {
            // XmlSerializer needs a public parameterless constructor and builds each deserialized
            // instance through this one, so the list is non-null before any XML elements are read.
            Settings = new List<PavementToleranceSetting>();
        }

        /// <summary>
        /// Initializes new instance of <see cref="FinishedPavementReportSettings"/>.
        /// </summary>
        /// <param name="settings"> Settings to be used by <see cref="FinishedPavementReport"/>. </param>
        public FinishedPavementReportSettings(IEnumerable<PavementToleranceSetting> settings)
        {
            // ToList copies the sequence into a new list, so later changes to the caller's
            // collection do not reach the saved object. A null argument makes ToList throw
            // ArgumentNullException.
            this.Settings = settings.ToList();
        }

        /// <summary>
        /// Gets a list of settings to be used by <see cref="FinishedPavementReport"/>.
        /// </summary>
        public List<PavementToleranceSetting> Settings
        {
            // Returns the stored list itself, so callers that add or remove entries change this
            // instance directly.
            get { return this.settings; }
            // The value is stored as given, with no copy or null check.
            set { this.settings = value; }
        }

        /// <summary>
        /// Gets or sets a version of settings.
        /// </summary>
        public int FileVersion
        {
            // Public get and set let XmlSerializer write this value into the file and read it
            // back. DeserializeSettings reads it to decide whether defaults are appended.
            get
            {
                return this.fileVersion;
            }

            // XmlSerializer sets this while reading a file. Any integer is accepted, including a
            // negative one, which DeserializeSettings would pass on to GetDefaultSettings.
            set
            {
                this.fileVersion = value;
            }
        }

        /// <summary>
        /// Serializes last used command's settings.
        /// </summary>
        /// <param name="settings"> Settings to be used by <see cref="FinishedPavementReport"/>. </param>
        public static void SerializeSettings(IEnumerable<PavementToleranceSetting> settings)
        {
            // Directory.CreateDirectory also creates any missing parent folders. Without the
            // folder, the StreamWriter below would fail with DirectoryNotFoundException.
            if (!Directory.Exists(SettingPath))
            {
                Directory.CreateDirectory(SettingPath);
            }

            // Wrapping the entries in a new instance stamps the file with currentVersion through
            // the fileVersion initializer, whatever version the entries were loaded from.
            var settingObj = new FinishedPavementReportSettings(settings);
            // Interpolating a single constant yields FileName unchanged, so the path is
            // SettingPath joined with the fixed file name, the same path DeserializeSettings
            // builds.
            var path = Path.Combine(SettingPath, $"{FileName}");
            // The serializer is bound to FinishedPavementReportSettings, so the root element and
            // the written members come from this class's public properties Settings and
            // FileVersion.
            var xmlSerializer = new XmlSerializer(typeof(FinishedPavementReportSettings));
            // The false argument overwrites any existing file instead of appending to it.
            // Encoding.UTF8 makes the writer emit a byte order mark, which the UTF-8 StreamReader
            // in DeserializeSettings accepts. There is no try block here, so I/O and serialization
            // exceptions reach the caller, unlike on the loading path.
            using (var w = new StreamWriter(path, false, Encoding.UTF8))
            {
                xmlSerializer.Serialize(w, settingObj);
                // Pushes buffered text to the file before the using block disposes the writer.
                w.Flush();
            }
        }

        /// <summary>
        /// Deserializes the last used command's settings.
        /// </summary>
        /// <param name="fileName">Name of the file to be deserialized, if undefined, stored setting file is used.</param>
        /// <returns>List of serializable settings.</returns>
        public static List<PavementToleranceSetting> DeserializeSettings(string fileName = null)
        {
            // A null or empty argument selects the stored file and also turns on the version
            // handling further down. Any other string is used as given, so a relative path
            // resolves against the current working directory.
            var fileNameToDeserialize = string.IsNullOrEmpty(fileName) ? Path.Combine(SettingPath, $"{FileName}") : fileName;
            // A missing file yields an empty list, not the entries from GetDefaultSettings.
            if (!File.Exists(fileNameToDeserialize))
            {
                return new List<PavementToleranceSetting>();
            }

            // The root type must be the same as in SerializeSettings, or CanDeserialize below
            // would reject the files that method writes.
            var xmlSerializer = new XmlSerializer(typeof(FinishedPavementReportSettings));
            // With CheckCharacters off, the reader does not throw on characters outside the XML
            // character range. Such text in a stored name therefore loads instead of sending the
            // read into the catch block.
            var xmlSettings = new XmlReaderSettings
            {
                CheckCharacters = false,
            };
            // The empty catch below swallows every exception from opening, parsing or
            // deserializing, including one from a locked or malformed file. Control then falls
            // through to the empty list at the end.
            try
            {
                // The stream is read as UTF-8, and StreamReader still honours a byte order mark if
                // one is present. Both readers are disposed when the block exits, whether by
                // return or by exception.
                using (var r = new StreamReader(fileNameToDeserialize, Encoding.UTF8))
                using (var reader = XmlReader.Create(r, xmlSettings))
                {
                    // CanDeserialize checks whether the reader's first element matches the root
                    // element this serializer expects. An XML file of some other shape returns
                    // false and ends in the empty list without an exception.
                    if (xmlSerializer.CanDeserialize(reader))
                    {
                        // The type pattern skips a null result, so only a real instance reaches
                        // the version handling.
                        if (xmlSerializer.Deserialize(reader) is FinishedPavementReportSettings obj)
                        {
                            // Version handling applies only to the stored file. A file named by
                            // the caller returns its entries exactly as saved, whatever its
                            // FileVersion.
                            if (string.IsNullOrEmpty(fileName))
                            {
                                // Version 1, which SerializeSettings writes, keeps the list as
                                // read. Any other value appends GetDefaultSettings(version) after
                                // the stored entries. For version 0 or 2 that method returns an
                                // empty list, so nothing changes. For version -1, all 34 built-in
                                // entries follow the saved ones, and entries with equal names are
                                // not merged.
                                switch (obj.FileVersion)
                                {
                                    case 1:
                                        break;

                                    default:
                                        // AddRange changes the deserialized object's own list, and
                                        // the copy below then includes the appended entries.
                                        obj.Settings.AddRange(GetDefaultSettings(obj.FileVersion));
                                        break;
                                }
                            }

                            // ToList returns a new list, so the caller does not share the
                            // deserialized object's list, though the entries themselves are the
                            // same objects.
                            return obj.Settings.ToList();
                        }
                    }
                }
            }
            catch
            {
            }

            // Reached when CanDeserialize rejects the file, when the result is not an instance of
            // this class, or when an exception was caught above.
            return new List<PavementToleranceSetting>();
        }

        /// <summary>
        /// Gets a list of default settings for <see cref="FinishedPavementReport"/>.
        /// </summary>
        /// <param name="version">Version of which default setting you need.</param>
        /// <returns> List of <see cref="PavementToleranceSetting"/>. </returns>
        public static List<PavementToleranceSetting> GetDefaultSettings(int version = -1)
        {
            // A new list and new entry objects are built on every call, so callers may change the
            // result without affecting later calls.
            var settings = new List<PavementToleranceSetting>();
            // Only a negative version builds entries. The default of -1 does; zero or any positive
            // version returns the empty list, which is why DeserializeSettings appends nothing for
            // those versions.
            if (version < 0)
            {
                // Asphalt Pavement SubBase
                var setting = new PavementToleranceSetting();
                // Each entry takes its three names from StrongTypedStringTable and its six numeric
                // fields from a.daz and a.daw calls with fixed integer arguments. All 34 entries
                // set MinRequiredDataCount from a.daw(1) and MaxRejectableDataRatio from
                // a.daz(35), so only the four tolerance fields differ between groups.
                setting.Name = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultToleranceNameAsphaltPavementSubBase;
                setting.ConstructionName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultConstructionNameAsphaltPavement;
                setting.ClassificationName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultClassificationNameSubBase;
                // The argument set 23, 33, 16, 34 for MaxAverageTolerance, MinAverageTolerance,
                // MaximumTolerance and MinimumTolerance recurs in several entries: the
                // Semi-flexible, Drainage and Concrete SubBase entries, the Concrete Rolled Slab
                // SubBase entry and the Permeable Roadbed entry for T of 15 or more. An edit here
                // leaves those entries unchanged unless it is made there too.
                setting.MaxAverageTolerance = a.daz(23);
                setting.MinAverageTolerance = a.daz(33);
                setting.MaximumTolerance = a.daz(16);
                setting.MinimumTolerance = a.daz(34);
                setting.MinRequiredDataCount = a.daw(1);
                setting.MaxRejectableDataRatio = a.daz(35);

                // Asphalt Pavement Particle Base Course
                settings.Add(setting);
                // One variable is reused. The previous entry is added just above, and this new
                // object starts the next one. If any of these new calls were dropped, the same
                // object would be added twice, and later assignments would overwrite the earlier
                // entry.
                setting = new PavementToleranceSetting();
                setting.Name = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultToleranceNameAsphaltPavementParticleBaseCourse;
                setting.ConstructionName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultConstructionNameAsphaltPavementParticle;
                // Particle and Cement Base Course entries share the classification string and the
                // argument set 4, 36, 4, 37. Each uses its own construction name, whereas the
                // SubBase, Baseline and Surface Course entries of the same pavement share one.
                setting.ClassificationName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultClassificationNameBaseCourse;
                setting.MaxAverageTolerance = a.daz(4);
                setting.MinAverageTolerance = a.daz(36);
                setting.MaximumTolerance = a.daz(4);
                setting.MinimumTolerance = a.daz(37);
                setting.MinRequiredDataCount = a.daw(1);
                setting.MaxRejectableDataRatio = a.daz(35);

                // Asphalt Pavement Cement Base Course
                settings.Add(setting);
                // Same tolerance arguments as the Particle Base Course entry; only Name and
                // ConstructionName differ.
                setting = new PavementToleranceSetting();
                setting.Name = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultToleranceNameAsphaltPavementCementBaseCourse;
                setting.ConstructionName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultConstructionNameAsphaltPavementCement;
                setting.ClassificationName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultClassificationNameBaseCourse;
                setting.MaxAverageTolerance = a.daz(4);
                setting.MinAverageTolerance = a.daz(36);
                setting.MaximumTolerance = a.daz(4);
                setting.MinimumTolerance = a.daz(37);
                setting.MinRequiredDataCount = a.daw(1);
                setting.MaxRejectableDataRatio = a.daz(35);

                // Asphalt Pavement Heated Stabilization
                settings.Add(setting);
                setting = new PavementToleranceSetting();
                setting.Name = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultToleranceNameAsphaltPavementHeatedStabilization;
                setting.ConstructionName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultConstructionNameAsphaltPavementHeatedStabilization;
                // ClassificationName is string.Empty here instead of a table string. The same
                // holds in every Heated Stabilization entry and in several Concrete entries, so
                // code reading the list cannot assume a classification text.
                setting.ClassificationName = string.Empty;
                setting.MaxAverageTolerance = a.daz(4);
                // Every Heated Stabilization entry, whether Asphalt, Semi-flexible, Drainage or
                // Guss Asphalt, uses 4, 38, 4, 39 for its tolerance fields.
                setting.MinAverageTolerance = a.daz(38);
                setting.MaximumTolerance = a.daz(4);
                setting.MinimumTolerance = a.daz(39);
                setting.MinRequiredDataCount = a.daw(1);
                setting.MaxRejectableDataRatio = a.daz(35);

                // Asphalt Pavement Baseline
                settings.Add(setting);
                setting = new PavementToleranceSetting();
                setting.Name = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultToleranceNameAsphaltPavementBeseline;
                // Baseline reuses the plain Asphalt construction name that the SubBase and Surface
                // Course entries also use, so ClassificationName is what tells the three apart.
                setting.ConstructionName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultConstructionNameAsphaltPavement;
                setting.ClassificationName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultClassificationNameBaseline;
                setting.MaxAverageTolerance = a.daz(4);
                // Baseline entries for every pavement use 4, 28, 4, 40.
                setting.MinAverageTolerance = a.daz(28);
                setting.MaximumTolerance = a.daz(4);
                setting.MinimumTolerance = a.daz(40);
                setting.MinRequiredDataCount = a.daw(1);
                setting.MaxRejectableDataRatio = a.daz(35);

                // Asphalt Pavement Surface Course
                settings.Add(setting);
                setting = new PavementToleranceSetting();
                setting.Name = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultToleranceNameAsphaltPavementSurfaceCourse;
                setting.ConstructionName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultConstructionNameAsphaltPavement;
                setting.ClassificationName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultClassificationNameSurfaceCourse;
                setting.MaxAverageTolerance = a.daz(4);
                // Surface Course entries use 4, 27, 4, 41 throughout, the Permeable one included.
                setting.MinAverageTolerance = a.daz(27);
                setting.MaximumTolerance = a.daz(4);
                setting.MinimumTolerance = a.daz(41);
                setting.MinRequiredDataCount = a.daw(1);
                setting.MaxRejectableDataRatio = a.daz(35);

                // Semi-flexible SubBase
                settings.Add(setting);
                // The Semi-flexible block repeats the six Asphalt entries in the same order with
                // the same arguments; only the StrongTypedStringTable members change.
                setting = new PavementToleranceSetting();
                setting.Name = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultToleranceNameSemiFlexiblePavementSubBase;
                setting.ConstructionName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultConstructionNameSemiFlexiblePavement;
                setting.ClassificationName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultClassificationNameSubBase;
                setting.MaxAverageTolerance = a.daz(23);
                setting.MinAverageTolerance = a.daz(33);
                setting.MaximumTolerance = a.daz(16);
                setting.MinimumTolerance = a.daz(34);
                setting.MinRequiredDataCount = a.daw(1);
                setting.MaxRejectableDataRatio = a.daz(35);

                // Semi-flexible Particle Base Course
                settings.Add(setting);
                setting = new PavementToleranceSetting();
                setting.Name = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultToleranceNameSemiFlexiblePavementParticleBaseCourse;
                setting.ConstructionName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultConstructionNameSemiFlexiblePavementParticle;
                setting.ClassificationName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultClassificationNameBaseCourse;
                setting.MaxAverageTolerance = a.daz(4);
                setting.MinAverageTolerance = a.daz(36);
                setting.MaximumTolerance = a.daz(4);
                setting.MinimumTolerance = a.daz(37);
                setting.MinRequiredDataCount = a.daw(1);
                setting.MaxRejectableDataRatio = a.daz(35);

                // Semi-flexible Cement Base Course
                settings.Add(setting);
                setting = new PavementToleranceSetting();
                setting.Name = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultToleranceNameSemiFlexiblePavementCementBaseCourse;
                setting.ConstructionName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultConstructionNameSemiFlexiblePavementCement;
                setting.ClassificationName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultClassificationNameBaseCourse;
                setting.MaxAverageTolerance = a.daz(4);
                setting.MinAverageTolerance = a.daz(36);
                setting.MaximumTolerance = a.daz(4);
                setting.MinimumTolerance = a.daz(37);
                setting.MinRequiredDataCount = a.daw(1);
                setting.MaxRejectableDataRatio = a.daz(35);

                // Semi-flexible Heated Stabilization
                settings.Add(setting);
                // Semi-flexible Heated Stabilization again leaves ClassificationName empty and
                // uses 4, 38, 4, 39.
                setting = new PavementToleranceSetting();
                setting.Name = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultToleranceNameSemiFlexiblePavementHeatedStabilization;
                setting.ConstructionName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultConstructionNameSemiFlexiblePavementHeatedStabilization;
                setting.ClassificationName = string.Empty;
                setting.MaxAverageTolerance = a.daz(4);
                setting.MinAverageTolerance = a.daz(38);
                setting.MaximumTolerance = a.daz(4);
                setting.MinimumTolerance = a.daz(39);
                setting.MinRequiredDataCount = a.daw(1);
                setting.MaxRejectableDataRatio = a.daz(35);

                // Semi-flexible Baseline
                settings.Add(setting);
                setting = new PavementToleranceSetting();
                setting.Name = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultToleranceNameSemiFlexiblePavementBaseline;
                setting.ConstructionName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultConstructionNameSemiFlexiblePavement;
                setting.ClassificationName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultClassificationNameBaseline;
                setting.MaxAverageTolerance = a.daz(4);
                setting.MinAverageTolerance = a.daz(28);
                setting.MaximumTolerance = a.daz(4);
                setting.MinimumTolerance = a.daz(40);
                setting.MinRequiredDataCount = a.daw(1);
                setting.MaxRejectableDataRatio = a.daz(35);

                // Semi-flexible Surface Course
                settings.Add(setting);
                setting = new PavementToleranceSetting();
                setting.Name = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultToleranceNameSemiFlexiblePavementSurfaceCourse;
                setting.ConstructionName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultConstructionNameSemiFlexiblePavement;
                setting.ClassificationName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultClassificationNameSurfaceCourse;
                setting.MaxAverageTolerance = a.daz(4);
                setting.MinAverageTolerance = a.daz(27);
                setting.MaximumTolerance = a.daz(4);
                setting.MinimumTolerance = a.daz(41);
                setting.MinRequiredDataCount = a.daw(1);
                setting.MaxRejectableDataRatio = a.daz(35);

                // Drainage Pavement SubBase
                settings.Add(setting);
                // The Drainage block follows the same six-entry pattern and arguments as the
                // Asphalt and Semi-flexible blocks.
                setting = new PavementToleranceSetting();
                setting.Name = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultToleranceNameDrainagePavementSubBase;
                setting.ConstructionName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultConstructionNameDrainagePavement;
                setting.ClassificationName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultClassificationNameSubBase;
                setting.MaxAverageTolerance = a.daz(23);
                setting.MinAverageTolerance = a.daz(33);
                setting.MaximumTolerance = a.daz(16);
                setting.MinimumTolerance = a.daz(34);
                setting.MinRequiredDataCount = a.daw(1);
                setting.MaxRejectableDataRatio = a.daz(35);

                // Drainage Pavement Particle Base Course
                settings.Add(setting);
                setting = new PavementToleranceSetting();
                setting.Name = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultToleranceNameDrainagePavementParticleBaseCourse;
                setting.ConstructionName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultConstructionNameDrainagePavementParticle;
                setting.ClassificationName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultClassificationNameBaseCourse;
                setting.MaxAverageTolerance = a.daz(4);
                setting.MinAverageTolerance = a.daz(36);
                setting.MaximumTolerance = a.daz(4);
                setting.MinimumTolerance = a.daz(37);
                setting.MinRequiredDataCount = a.daw(1);
                setting.MaxRejectableDataRatio = a.daz(35);

                // Drainage Pavement Cement Base Course
                settings.Add(setting);
                setting = new PavementToleranceSetting();
                setting.Name = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultToleranceNameDrainagePavementCementBaseCourse;
                setting.ConstructionName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultConstructionNameDrainagePavementCement;
                setting.ClassificationName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultClassificationNameBaseCourse;
                setting.MaxAverageTolerance = a.daz(4);
                setting.MinAverageTolerance = a.daz(36);
                setting.MaximumTolerance = a.daz(4);
                setting.MinimumTolerance = a.daz(37);
                setting.MinRequiredDataCount = a.daw(1);
                setting.MaxRejectableDataRatio = a.daz(35);

                // Drainage Pavement Heated Stabilization
                settings.Add(setting);
                // Drainage Heated Stabilization matches its Asphalt and Semi-flexible counterparts
                // field for field, apart from the name strings.
                setting = new PavementToleranceSetting();
                setting.Name = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultToleranceNameDrainagePavementHeatedStabilization;
                setting.ConstructionName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultConstructionNameDrainagePavementHeatedStabilization;
                setting.ClassificationName = string.Empty;
                setting.MaxAverageTolerance = a.daz(4);
                setting.MinAverageTolerance = a.daz(38);
                setting.MaximumTolerance = a.daz(4);
                setting.MinimumTolerance = a.daz(39);
                setting.MinRequiredDataCount = a.daw(1);
                setting.MaxRejectableDataRatio = a.daz(35);

                // Drainage Pavement Baseline
                settings.Add(setting);
                setting = new PavementToleranceSetting();
                setting.Name = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultToleranceNameDrainagePavementBaseline;
                setting.ConstructionName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultConstructionNameDrainagePavement;
                setting.ClassificationName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultClassificationNameBaseline;
                setting.MaxAverageTolerance = a.daz(4);
                setting.MinAverageTolerance = a.daz(28);
                setting.MaximumTolerance = a.daz(4);
                setting.MinimumTolerance = a.daz(40);
                setting.MinRequiredDataCount = a.daw(1);
                setting.MaxRejectableDataRatio = a.daz(35);

                // Drainage Pavement Surface Course
                settings.Add(setting);
                setting = new PavementToleranceSetting();
                setting.Name = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultToleranceNameDrainagePavementSurfaceCourse;
                setting.ConstructionName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultConstructionNameDrainagePavement;
                setting.ClassificationName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultClassificationNameSurfaceCourse;
                setting.MaxAverageTolerance = a.daz(4);
                setting.MinAverageTolerance = a.daz(27);
                setting.MaximumTolerance = a.daz(4);
                setting.MinimumTolerance = a.daz(41);
                setting.MinRequiredDataCount = a.daw(1);
                setting.MaxRejectableDataRatio = a.daz(35);

                // Guss Asphalt Pavement Heated Stabilization
                settings.Add(setting);
                // Guss Asphalt has only three entries, Heated Stabilization, Baseline and Surface
                // Course, with no SubBase or Base Course entries.
                setting = new PavementToleranceSetting();
                setting.Name = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultToleranceNameGussAsphaltPavementHeatedStabilization;
                setting.ConstructionName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultConstructionNameGussAsphaltPavementHeatedStabilization;
                setting.ClassificationName = string.Empty;
                setting.MaxAverageTolerance = a.daz(4);
                setting.MinAverageTolerance = a.daz(38);
                setting.MaximumTolerance = a.daz(4);
                setting.MinimumTolerance = a.daz(39);
                setting.MinRequiredDataCount = a.daw(1);
                setting.MaxRejectableDataRatio = a.daz(35);

                // Guss Asphalt Pavement Baseline
                settings.Add(setting);
                setting = new PavementToleranceSetting();
                setting.Name = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultToleranceNameGussAsphaltPavementBaseline;
                setting.ConstructionName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultConstructionNameGussAsphaltPavement;
                setting.ClassificationName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultClassificationNameBaseline;
                setting.MaxAverageTolerance = a.daz(4);
                setting.MinAverageTolerance = a.daz(28);
                setting.MaximumTolerance = a.daz(4);
                setting.MinimumTolerance = a.daz(40);
                setting.MinRequiredDataCount = a.daw(1);
                setting.MaxRejectableDataRatio = a.daz(35);

                // Guss Asphalt Pavement Surface Course
                settings.Add(setting);
                setting = new PavementToleranceSetting();
                setting.Name = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultToleranceNameGussAsphaltPavementSurfaceCourse;
                setting.ConstructionName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultConstructionNameGussAsphaltPavement;
                setting.ClassificationName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultClassificationNameSurfaceCourse;
                setting.MaxAverageTolerance = a.daz(4);
                setting.MinAverageTolerance = a.daz(27);
                setting.MaximumTolerance = a.daz(4);
                setting.MinimumTolerance = a.daz(41);
                setting.MinRequiredDataCount = a.daw(1);
                setting.MaxRejectableDataRatio = a.daz(35);

                // Permeable Pavement Roadbed for T less than 15
                settings.Add(setting);
                // The Permeable Roadbed entry for T below 15 is the only one using 23, 36, 16, 42.
                // It shares MaxAverageTolerance and MaximumTolerance with the SubBase entries,
                // takes the Base Course value 36 for MinAverageTolerance, and has its own 42 for
                // MinimumTolerance.
                setting = new PavementToleranceSetting();
                setting.Name = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultToleranceNamePermeablePavementRoadbedTLessFifteen;
                setting.ConstructionName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultConstructionNamePermeablePavement;
                setting.ClassificationName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultClassificationNameRoadbed;
                setting.MaxAverageTolerance = a.daz(23);
                setting.MinAverageTolerance = a.daz(36);
                setting.MaximumTolerance = a.daz(16);
                setting.MinimumTolerance = a.daz(42);
                setting.MinRequiredDataCount = a.daw(1);
                setting.MaxRejectableDataRatio = a.daz(35);

                // Permeable Pavement Roadbed for T Greater than or Equal to 15
                settings.Add(setting);
                // Both Permeable Roadbed entries have the same construction and classification
                // names, so only Name and the tolerance arguments separate them; this one matches
                // the SubBase set.
                setting = new PavementToleranceSetting();
                setting.Name = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultToleranceNamePermeablePavementRoadbedTMoreFifteen;
                setting.ConstructionName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultConstructionNamePermeablePavement;
                setting.ClassificationName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultClassificationNameRoadbed;
                setting.MaxAverageTolerance = a.daz(23);
                setting.MinAverageTolerance = a.daz(33);
                setting.MaximumTolerance = a.daz(16);
                setting.MinimumTolerance = a.daz(34);
                setting.MinRequiredDataCount = a.daw(1);
                setting.MaxRejectableDataRatio = a.daz(35);

                // Permeable Pavement Surface Course
                settings.Add(setting);
                // Permeable Surface Course shares its classification string and its arguments with
                // every other Surface Course entry.
                setting = new PavementToleranceSetting();
                setting.Name = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultToleranceNamePermeablePavementSurfaceCourse;
                setting.ConstructionName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultConstructionNamePermeablePavement;
                setting.ClassificationName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultClassificationNameSurfaceCourse;
                setting.MaxAverageTolerance = a.daz(4);
                setting.MinAverageTolerance = a.daz(27);
                setting.MaximumTolerance = a.daz(4);
                setting.MinimumTolerance = a.daz(41);
                setting.MinRequiredDataCount = a.daw(1);
                setting.MaxRejectableDataRatio = a.daz(35);

                // Concrete Pavement SubBase
                settings.Add(setting);
                // The Concrete block has ten entries, five for the plain form and five for the
                // Rolled Slab form: SubBase, Particle, Cement, Asphalt Interlayer and the slab
                // itself.
                setting = new PavementToleranceSetting();
                setting.Name = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultToleranceNameConcretePavementSubbase;
                setting.ConstructionName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultConstructionNameConcretePavement;
                setting.ClassificationName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultClassificationNameSubBase;
                setting.MaxAverageTolerance = a.daz(23);
                setting.MinAverageTolerance = a.daz(33);
                setting.MaximumTolerance = a.daz(16);
                setting.MinimumTolerance = a.daz(34);
                setting.MinRequiredDataCount = a.daw(1);
                setting.MaxRejectableDataRatio = a.daz(35);

                // Concrete Pavement Particale
                settings.Add(setting);
                // The Concrete Particale and Cement entries and their Rolled Slab counterparts use
                // 4, 43, 4, 44 with an empty ClassificationName, unlike the Base Course entries of
                // the other pavements.
                setting = new PavementToleranceSetting();
                setting.Name = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultToleranceNameConcretePavementParticale;
                setting.ConstructionName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultConstructionNameConcretePavementParticale;
                setting.ClassificationName = string.Empty;
                setting.MaxAverageTolerance = a.daz(4);
                setting.MinAverageTolerance = a.daz(43);
                setting.MaximumTolerance = a.daz(4);
                setting.MinimumTolerance = a.daz(44);
                setting.MinRequiredDataCount = a.daw(1);
                setting.MaxRejectableDataRatio = a.daz(35);

                // Concrete Pavement Cement
                settings.Add(setting);
                setting = new PavementToleranceSetting();
                setting.Name = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultToleranceNameConcretePavementCement;
                setting.ConstructionName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultConstructionNameConcretePavementCement;
                setting.ClassificationName = string.Empty;
                setting.MaxAverageTolerance = a.daz(4);
                setting.MinAverageTolerance = a.daz(43);
                setting.MaximumTolerance = a.daz(4);
                setting.MinimumTolerance = a.daz(44);
                setting.MinRequiredDataCount = a.daw(1);
                setting.MaxRejectableDataRatio = a.daz(35);

                // Concrete Asphalt Interlayer
                settings.Add(setting);
                // Asphalt Interlayer entries use 4, 27, 4, 45. They share MinAverageTolerance with
                // Surface Course but have a different MinimumTolerance argument.
                setting = new PavementToleranceSetting();
                setting.Name = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultToleranceNameConcretePavementAsphaltInterlayer;
                setting.ConstructionName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultConstructionNameConcretePavementAsphaltInterlayer;
                setting.ClassificationName = string.Empty;
                setting.MaxAverageTolerance = a.daz(4);
                setting.MinAverageTolerance = a.daz(27);
                setting.MaximumTolerance = a.daz(4);
                setting.MinimumTolerance = a.daz(45);
                setting.MinRequiredDataCount = a.daw(1);
                setting.MaxRejectableDataRatio = a.daz(35);

                // Concrete Slab
                settings.Add(setting);
                // The Slab entry uses 4, 46, 4, 47 and the Rolled Slab entry uses 4, 48, 4, 49;
                // those arguments appear nowhere else.
                setting = new PavementToleranceSetting();
                setting.Name = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultToleranceNameConcretePavementSlab;
                setting.ConstructionName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultConstructionNameConcretePavementSlab;
                setting.ClassificationName = string.Empty;
                setting.MaxAverageTolerance = a.daz(4);
                setting.MinAverageTolerance = a.daz(46);
                setting.MaximumTolerance = a.daz(4);
                setting.MinimumTolerance = a.daz(47);
                setting.MinRequiredDataCount = a.daw(1);
                setting.MaxRejectableDataRatio = a.daz(35);

                // Concrete Rolled Slab SubBase
                settings.Add(setting);
                // Rolled Slab SubBase uses the Rolled Slab construction name, the same one the
                // final Rolled Slab entry uses, so its SubBase classification and Name tell the
                // two apart.
                setting = new PavementToleranceSetting();
                setting.Name = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultToleranceNameConcretePavementRolldedSlabSubbase;
                setting.ConstructionName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultConstructionNameConcretePavementRolledSlab;
                setting.ClassificationName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultClassificationNameSubBase;
                setting.MaxAverageTolerance = a.daz(23);
                setting.MinAverageTolerance = a.daz(33);
                setting.MaximumTolerance = a.daz(16);
                setting.MinimumTolerance = a.daz(34);
                setting.MinRequiredDataCount = a.daw(1);
                setting.MaxRejectableDataRatio = a.daz(35);

                // Concrete Pavement Rolled Slab Particle
                settings.Add(setting);
                // Rolled Slab Particle and Cement mirror the plain Concrete Particale and Cement
                // entries with the same arguments.
                setting = new PavementToleranceSetting();
                setting.Name = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultToleranceNameConcretePavementRolldedSlabParticle;
                setting.ConstructionName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultConstructionNameConcretePavementRolledSlabParticle;
                setting.ClassificationName = string.Empty;
                setting.MaxAverageTolerance = a.daz(4);
                setting.MinAverageTolerance = a.daz(43);
                setting.MaximumTolerance = a.daz(4);
                setting.MinimumTolerance = a.daz(44);
                setting.MinRequiredDataCount = a.daw(1);
                setting.MaxRejectableDataRatio = a.daz(35);

                // Concrete Pavement Rolled Slab Cement
                settings.Add(setting);
                setting = new PavementToleranceSetting();
                setting.Name = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultToleranceNameConcretePavementRolldedSlabCement;
                setting.ConstructionName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultConstructionNameConcretePavementRolledSlabCement;
                setting.ClassificationName = string.Empty;
                setting.MaxAverageTolerance = a.daz(4);
                setting.MinAverageTolerance = a.daz(43);
                setting.MaximumTolerance = a.daz(4);
                setting.MinimumTolerance = a.daz(44);
                setting.MinRequiredDataCount = a.daw(1);
                setting.MaxRejectableDataRatio = a.daz(35);

                // Concrete Rolled Slab Asphalt Interlayer
                settings.Add(setting);
                // Rolled Slab Asphalt Interlayer mirrors the plain Concrete Asphalt Interlayer
                // entry, with 4, 27, 4, 45.
                setting = new PavementToleranceSetting();
                setting.Name = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultToleranceNameConcretePavementRolldedSlabAsphaltInterlayer;
                setting.ConstructionName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultConstructionNameConcretePavementRolledSlabAsphaltInterlayer;
                setting.ClassificationName = string.Empty;
                setting.MaxAverageTolerance = a.daz(4);
                setting.MinAverageTolerance = a.daz(27);
                setting.MaximumTolerance = a.daz(4);
                setting.MinimumTolerance = a.daz(45);
                setting.MinRequiredDataCount = a.daw(1);
                setting.MaxRejectableDataRatio = a.daz(35);

                // Concrete Rolled Slab
                settings.Add(setting);
                // Last of the 34 entries, with its own argument set and an empty
                // ClassificationName.
                setting = new PavementToleranceSetting();
                setting.Name = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultToleranceNameConcretePavementRolldedSlab;
                setting.ConstructionName = StrongTypedStringTable.FinishedPavementReportCmdUI_DefaultConstructionNameConcretePavementRolledSlab;
                setting.ClassificationName = string.Empty;
                setting.MaxAverageTolerance = a.daz(4);
                setting.MinAverageTolerance = a.daz(48);
                setting.MaximumTolerance = a.daz(4);
                setting.MinimumTolerance = a.daz(49);
                setting.MinRequiredDataCount = a.daw(1);
                setting.MaxRejectableDataRatio = a.daz(35);
                // Each entry is added only just before the next new call, so this final Add is the
                // only one for the Rolled Slab entry; without it, the list would end at 33
                // entries.
                settings.Add(setting);
            }

            // For a negative version, callers get 34 entries in construction order; otherwise they
            // get an empty list. When DeserializeSettings appends this list after stored entries,
            // the order here becomes the order of that tail.
            return settings;
        }
    }
}
