using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Collections.ObjectModel;
using System.Globalization;

namespace Brimeto.MGISSDK.Utilities
{
    /// <summary>
    /// Helper class for reading the antenna.ini and receiverantenna.ini config files
    /// for a particular configuration folder for TSC3 data collectors.
    /// </summary>
    public class AntennaStore
    {
        /// <summary>
        /// This cache is only used when CacheConfigurationData is true.
        /// This is used to store all known AntennaDefinition values for a 
        /// particular receiver name.
        /// </summary>
        private List<AntennaDefinition> _cache;

        /// <summary>
        /// Default antenna settings keyed by exact receiver name. The lookup is case-sensitive, and
        /// any name missing here falls through to the XE or FB choice in GetDefaultAntennaInfo.
        /// </summary>
        private static readonly Dictionary<string, AntennaDetails> _antennaDetailMap =
            new Dictionary<string, AntennaDetails>
            {
                {"GeoXT 6000", new AntennaDetails("F0", true)},
                {"GeoXH 6000", new AntennaDetails("F1", true)},
                {"GeoXH 6000 (cm)", new AntennaDetails("F1", true)},
                {"Geo 5T", new AntennaDetails("F2", true)},
                {"GeoXH 2008/3000", new AntennaDetails("XG", true)},
                {"GeoXM 2008/3000", new AntennaDetails("F5")},
                {"GeoXT 2008/3000", new AntennaDetails("F4")},
                {"Pro XT", new AntennaDetails("F8", true)},
                {"Pro XH", new AntennaDetails("F9", true)},
                {"Geo 7X", new AntennaDetails("FB", true)},
                {"Geo 7X (H-Star)", new AntennaDetails("FB", true)},
                {"Geo 7X (cm)", new AntennaDetails("FB", true)},
                {"R4", new AntennaDetails("I4", true)},
                {"R6", new AntennaDetails("I6", true)},
                {"R6 Model 2", new AntennaDetails("I7")},
                {"R8 Model 2", new AntennaDetails("I5", true)},
                {"R8 Model 3", new AntennaDetails("I5", true)},
                {"R10", new AntennaDetails("I9", true)},
                {"R10-2", new AntennaDetails("KF", true)},
                {"Pro 6T", new AntennaDetails("MX", true)},
                {"Pro 6H", new AntennaDetails("MW", true)},
                {"Yuma", new AntennaDetails("XA", false)},
                {"Yuma 2", new AntennaDetails("XA", false)},
                {"NMEA", new AntennaDetails("XE", false)},
                {"SiRFStar III", new AntennaDetails("XE", false)},
                {"SiRFStar IV", new AntennaDetails("XE", false)},
                {"ublox Neo6T", new AntennaDetails("XE", false)},
                {"ublox Neo6P", new AntennaDetails("XE", false)},
                {"ublox Neo7P", new AntennaDetails("XE", false)},
                {"Juno S Series", new AntennaDetails("XE", false)},
                {"Juno 3 Series", new AntennaDetails("XE", false)},
                {"Juno 5 Series", new AntennaDetails("XE", false)},
                {"Juno T41 Series", new AntennaDetails("XE", false)},
                {"Nomad", new AntennaDetails("XF", false)},
                {"Nomad 900G", new AntennaDetails("IX", false)},
                {"TSC7", new AntennaDetails("IX", false)},
                {"EM100", new AntennaDetails("FE", true)}
            };

        /// <summary>
        /// Records which receiver name filled _cache. A null or empty receiver name is cached like
        /// any other, so an empty name can hit the cache too.
        /// </summary>
        private string _cacheReceiverName = string.Empty;

        /// <summary>
        /// This is required and must be set prior to using this class.
        /// This folder must contain antenna.ini and receiverantenna.ini files.
        /// </summary>
        public static string ConfigurationFolder = String.Empty;

        /// <summary>
        /// Set this to true for extra performance.  If false (default), then the ini files are opened
        /// and parsed upon every request.  If true, then the ini files are opened, parsed, and the 
        /// contents are stored in memory.  Additional calls to the API requests values will use the
        /// in memory values.
        /// </summary>
        public static bool CacheConfigurationData = false;

        /// <summary>
        /// File names are joined onto ConfigurationFolder with Path.Combine, so they must be bare
        /// file names.
        /// </summary>
        private const string AntennaIni = "antenna.ini";
        private const string ReceiverantennaIni = "receiverantenna.ini";

        /// <summary>
        /// Holds the per-receiver defaults. MeasurementMethod is always "0" here, because neither
        /// constructor sets any other value.
        /// </summary>
        private class AntennaDetails
        {
            public string AntennaType { get; set; }
            public bool ApplyAntennaCorrection { get; set; }
            public string MeasurementMethod { get; set; }

            /// <summary>
            /// With this overload, antenna correction is off.
            /// </summary>
            public AntennaDetails(string antennaType)
            {
                this.AntennaType = antennaType;
                this.ApplyAntennaCorrection = false;
                this.MeasurementMethod = "0";
            }

            public AntennaDetails(string antennaType, bool applyAntennaCorrection)
            {
                this.AntennaType = antennaType;
                this.ApplyAntennaCorrection = applyAntennaCorrection;
                this.MeasurementMethod = "0";
            }
        }

        /// <summary>
        /// All configuration comes from the static fields, so every instance reads the same folder.
        /// The _cache field is per instance.
        /// </summary>
        public AntennaStore()
        {
        }

        #region private methods
        /// <summary>
        /// Gets a streamreader for the antenna.ini file.
        /// This method will first validate that the ConfigurationFolder is set and that the 
        /// file exists.  If validation fails, the method will return null.  This
        /// method is virtual to facilitate unit testing.
        /// </summary>
        /// <returns>Null upon failure, otherwise the stream reader is returned.</returns>
        public virtual StreamReader GetAntennaIniStreamReader()
        {
            // short hand for returning null and writing to the log
            if (String.IsNullOrEmpty(ConfigurationFolder))
            {
                // A missing folder is not an error. Callers treat null as "no data" and return
                // empty or null results.
                Log.Instance.Debug("AntennaStore.ConfigurationFolder not set");
                return null;
            }

            string file = Path.Combine(ConfigurationFolder, AntennaIni);
            if (!File.Exists(file))
            {
                Log.Instance.DebugFormat(
                    "ConfigurationFolder [{0}] or files do not exist.", ConfigurationFolder);
                return null;
            }

            // The caller owns the returned reader and must dispose it.
            return new StreamReader(file);
        }

        /// <summary>
        /// Gets a streamreader for the receiverantenna.ini file.
        /// This method will first validate that the ConfigurationFolder is set and that the 
        /// file exists.  If validation fails, the method will return null.  This
        /// method is virtual to facilitate unit testing.
        /// </summary>
        /// <returns>Null upon failure, otherwise the stream reader is returned.</returns>
        public virtual StreamReader GetReceiverAntennaIniStreamReader()
        {
            // short hand for returning null and writing to the log
            if (String.IsNullOrEmpty(ConfigurationFolder))
            {
                Log.Instance.Debug("AntennaStore.ConfigurationFolder not set");
                return null;
            }

            // The reader is only checked against the ini files on disk when ConfigurationFolder is
            // set.
            string file = Path.Combine(ConfigurationFolder, ReceiverantennaIni);
            if (!File.Exists(file))
            {
                Log.Instance.DebugFormat(
                    "ConfigurationFolder [{0}] or files do not exist.", ConfigurationFolder);
                return null;
            }

            // The caller owns the returned reader and must dispose it.
            return new StreamReader(file);
        }

        /// <summary>
        /// Reads the Mapping section of the antenna.ini file and returns all antenna
        /// names inside that section.
        /// Parsing rules:
        ///     1) Each item is in a Name=Value pair
        ///     2) In the value, if the value has an attribute of default=0 or default=1, 
        ///        it is trimmed as it is not part of the value.  
        /// </summary>
        /// <returns>An empty collection if the antenna.ini is invalid or 
        /// contains no information.</returns>
        public ReadOnlyCollection<string> GetMappingAntennaNames()
        {
            StreamReader file = GetAntennaIniStreamReader();
            List<string> names = new List<string>();

            if (file == null)
            {
                return names.AsReadOnly();
            }

            using (file)
            {
                // GetAntennaNames has already cut ",default=" from each line. This loop also drops
                // anything after the first remaining comma, so "Ant1=Foo,x" gives "Foo".
                names = GetAntennaNames(file, "[Mapping]");

                // we need to remove the ,default=default_value from each of the names.
                for (int i = 0; i < names.Count; i++)
                {
                    int index = names[i].IndexOf(',');
                    // The test is index > 0 rather than >= 0, so a name that starts with a comma
                    // is kept whole.
                    if (index > 0)
                    {
                        names[i] = names[i].Substring(0, index);
                    }
                }
            }

            // The names are sorted for display. Their order in the file is not kept, unlike in
            // GetAntennaDefinitionsForReceiver.
            names.Sort();
            return names.AsReadOnly();
        }

        /// <summary>
        /// Gets a collection of AntennaDefinitions from the ini files.
        /// The receiver name must be in the table in the receiverantenna.ini file.  The 
        /// collection order is based on the order defined in that section.  
        /// Only those antennas defined in the Mapping section are added to the collection.
        /// 
        /// The Mapping section takes precedence over the receiver specific sections.
        /// This means if the antenna name doesn't exist within the Mapping section,
        /// even if it exists in another section within the ini file, it will not be added
        /// to the list.
        /// </summary>
        /// <param name="receiverName">The receiver name must already exist in the
        /// receiverantenna.ini file.</param>
        /// <returns>An empty collection if the receiver name isn't in the receiver
        /// antenna.ini file.</returns>
        public ReadOnlyCollection<AntennaDefinition> GetAntennaDefinitionsForReceiver(string receiverName)
        {
            // The cache is only hit for the receiver name that filled it. A different name rereads
            // the files and, when caching is on, replaces the cache.
            if (_cache != null && _cacheReceiverName == receiverName)
            {
                return _cache.AsReadOnly();
            }

            List<AntennaDefinition> antennaList = new List<AntennaDefinition>();
            // Both readers are opened before the null check. If only one of them is null, the
            // other is returned undisposed.
            StreamReader antennaFile = GetAntennaIniStreamReader();
            StreamReader receiverAntennaFile = GetReceiverAntennaIniStreamReader();

            if ((antennaFile == null) || (receiverAntennaFile == null))
            {
                return antennaList.AsReadOnly();
            }

            using (antennaFile)
            using (receiverAntennaFile)
            {
                List<string> names;
                if (String.IsNullOrEmpty(receiverName))
                {
                    //the new supported receivers are all defined in the mapping table
                    names = GetAntennaNames(antennaFile, "[Mapping]");

                    //the mapping antenna names can contain "=default_value" as part of
                    //their name, we need to trim it off.
                    for (int i = 0; i < names.Count; i++)
                    {
                        int index = names[i].IndexOf(',');
                        if (index > 0)
                        {
                            // This cut is index - 1, while GetMappingAntennaNames uses index. For
                            // "Foo,x" the two give "Fo" and "Foo". Names that do not match a
                            // section header exactly are dropped later by ReadAntennaDefinitions.
                            names[i] = names[i].Substring(0, index - 1);
                        }
                    }
                }
                else  //an old, existing receiver, define its supported antennas
                {
                    // The receiver's own section in receiverantenna.ini gives the antennas and
                    // their order.
                    names = GetAntennaNames(receiverAntennaFile, String.Format("[{0}]", receiverName));
                }

                if (names.Count == 0)
                {
                    return antennaList.AsReadOnly();
                }

                // The same antennaFile reader continues from where GetAntennaNames stopped.
                // Sections placed before [Mapping] are never seen in the empty-receiver case.
                antennaList = ReadAntennaDefinitions(antennaFile, names);
            }

            // Empty results return early, so they are never cached and are read again on the next
            // call.
            if (CacheConfigurationData)
            {
                _cache = antennaList;
                _cacheReceiverName = receiverName;
            }

            return antennaList.AsReadOnly();
        }

        /// <summary>
        /// Reads the ini file and gets the MeasurementMethod that corresponds
        /// to the requested antenna.
        /// </summary>
        /// <param name="antennaCode">The char code of the antenna to parse out of 
        /// the ini file.</param>
        /// <param name="methodCode">The method code to get the value for from the
        /// ini file.</param>
        /// <returns>Null if the antenna cannot be found or if the method code isn't
        /// defined for the specified antenna.</returns>
        public MeasurementMethod? GetMeasurementMethod(string antennaCode, string methodCode)
        {
            // When any cache exists, it is the only source, even for codes that belong to a
            // different receiver. Missing codes return null without reading the file.
            if (_cache != null)
            {
                foreach (AntennaDefinition antenna in _cache)
                {
                    if (antenna.CharCode == antennaCode)
                    {
                        int methodIndex = -1;
                        try
                        {
                            // methodCode is a zero-based index into the parsed methods. Methods
                            // that failed to parse are not in the array, so indexes can shift
                            // relative to the MeasMethodN keys.
                            methodIndex = Int32.Parse(methodCode);                            
                        }
                        catch (Exception)
                        {
                            //no-op, methodIndex will be initialized to -1
                        }

                        if ((methodIndex < 0) ||
                            (methodIndex >= antenna.MeasurementMethods.Count()))
                        {
                            return null;
                        }

                        return antenna.MeasurementMethods[methodIndex];
                    }
                }

                return null;
            }


            // This is a prefix match, so "CharCode=F" also matches a line "CharCode=F1". The first
            // match in the file wins.
            string start = String.Format("CharCode={0}", antennaCode);

            StreamReader file = GetAntennaIniStreamReader();
            if (file == null)
            {
                return null;
            }

            using (file)
            {
                string line = null;
                bool found = false;
                while ((line = file.ReadLine()) != null)
                {
                    if (line.StartsWith(start))
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    return null;
                }

                // Matching is by prefix, so method "1" also matches "MeasMethod10". The search
                // stops at the next section header.
                start = String.Format("MeasMethod{0}", methodCode);
                while ((line = file.ReadLine()) != null)
                {
                    if (line.StartsWith("["))
                    {
                        return null;
                    }

                    if (line.StartsWith(start))
                    {
                        // A value containing a second '=' gives more than two parts and is
                        // skipped.
                        string[] split = line.Split("=".ToCharArray());
                        //must contain the antenna name and the values
                        if (split.Count() == 2)
                        {
                            return GetMethodFromString(split[1]);
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Get the RINEX offset for the given antenna type.
        /// </summary>
        /// <param name="antennaID">The antenna ID as defined in the
        /// antenna.ini file.</param>
        /// <returns>Null upon a failure or if the Type is not defined in the INI file.
        /// Otherwise, the offset value is returned.</returns>
        public double? GetRinexOffset(int antennaID)
        {
            StreamReader file = GetAntennaIniStreamReader();
            if (file == null)
            {
                return null;
            }

            using (file)
            {
                bool found = false;
                string line;
                // The trimmed line must equal "Type=N" exactly. The first hit wins.
                string start = String.Format("Type={0}", antennaID);
                while ((line = file.ReadLine()) != null)
                {
                    if (line.Trim() == start)
                    {
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    return null;
                }

                // The MeasMethod lines must come right after the Type line. The first other line
                // ends this collection.
                List<string> methods = new List<string>();
                while ((line = file.ReadLine()) != null)
                {
                    if (!line.StartsWith("MeasMethod"))
                    {
                        break;
                    }

                    methods.Add(line);
                }

                if (methods.Count == 0)
                {
                    return null;
                }

                //only process the head of the ini file where the MeasMethods are listed.
                while (line != null)
                {
                    // The first line checked is the one that ended the collection. For example,
                    // "RINEXMethod=2" selects the line that starts with "MeasMethod2". The search
                    // runs on to the end of the file, not just to the end of this section.
                    if (line.StartsWith("RINEXMethod="))
                    {
                        string methodName = "MeasMethod" + line.Substring(12);
                        
                        string method = methods.FirstOrDefault(
                            (mx) => { return mx.StartsWith(methodName); });

                        if (String.IsNullOrEmpty(method))
                        {
                            return null;
                        }

                        // split[1] is the second comma field. For "MeasMethod2=0.1,0.2,...", that
                        // is the vertical value, because split[0] still holds the key.
                        string[] split = method.Split(",".ToCharArray());
                        try
                        {
                            return Double.Parse(
                                split[1], CultureInfo.InvariantCulture);
                        }
                        catch (Exception)
                        {
                            return null;
                        }
                    }
                    
                    line = file.ReadLine();
                }
            }

            return null;
        }

        /// <summary>
        /// Gets an antenna definition from the antenna.ini file given an antenna char
        /// code.
        /// </summary>
        /// <param name="antennaCode">The antenna char code to retrieve information 
        /// about.</param>
        /// <returns>Null upon a failure, or if the antenna code cannot be found.</returns>
        public AntennaDefinition? GetAntennaDefinition(string antennaCode)
        {
            // When any cache exists, it is the only source. Codes that are not cached return null.
            if (_cache != null)
            {
                foreach (AntennaDefinition antenna in _cache)
                {
                    if (antenna.CharCode == antennaCode)
                    {
                        return antenna;
                    }
                }

                return null;
            }


            string start = String.Format("CharCode={0}", antennaCode);

            StreamReader file = GetAntennaIniStreamReader();
            if (file == null)
            {
                return null;
            }

            List<string> properties = new List<string>();
            using (file)
            {
                string line = null;
                bool found = false;
                string name = String.Empty;
                while ((line = file.ReadLine()) != null)
                {
                    //looking for the right section before we parse out our properties
                    if (line.StartsWith("["))
                    {
                        // Entering a new section drops the lines gathered so far, so properties
                        // holds only the lines above CharCode in the current section.
                        name = line.Substring(1).TrimEnd("]".ToCharArray());
                        properties.Clear();
                        continue;
                    }

                    //found our antenna
                    if (line.StartsWith(start))
                    {
                        found = true;
                        break;
                    }

                    // Lines before CharCode are kept, so Name or Type placed above it are still
                    // read.
                    properties.Add(line);
                }

                if (!found)
                {
                    return null;
                }

                // The rest of the section is appended. The CharCode line itself is not in the
                // list, so CharCode stays unset in the result.
                ReadLinesToNextSection(file, properties);
                return ExtractAntennaInfo(name, properties);
            }
        }

        /// <summary>
        /// Reads the lines from the current location of the stream reader to either
        /// the end of file or the next section.  It knows when a section is parsed
        /// because it precedes a section with thie character []
        /// </summary>
        /// <param name="file">An open resource handle to the file to be read from.</param>
        /// <param name="section">The section to parse out of the ini file.</param>
        /// <returns>An empty collection upon failure to find a section, or if the
        /// section is empty.</returns>
        private List<string> GetAntennaNames(StreamReader file, string section)
        {
            List<string> names = new List<String>();
            string line = null;
            bool found = false;
            while ((line = file.ReadLine()) != null)
            {
                // Contains rather than an exact match, so "[R8]" also matches "[R8 Model 2]" if
                // that line comes first.
                if (line.Contains(section))
                {
                    found = true;
                    break;
                }
            }

            if (!found)
            {
                return names;
            }

            while (file.Peek() > -1)
            {
                if (file.Peek() == '[')
                {
                    break;
                }

                line = file.ReadLine();
                // This removes only the default attribute. A line like "Ant1=Foo,default=1"
                // becomes "Foo".
                int defaultIndex = line.IndexOf(",default=");
                if (defaultIndex > 0)
                {
                    line = line.Substring(0, defaultIndex);
                }

                string[] split = line.Split("=".ToCharArray());
                // Only keys that start with "Ant" count. A value containing '=' is ignored.
                if ((split.Count() == 2) && (split[0].StartsWith("Ant")))
                {
                    names.Add(split[1]);
                }
            }

            return names;
        }

        /// <summary>
        /// Reads the antenna definitoins out of the antenna.ini file.
        /// </summary>
        /// <param name="file">An already open resource handle to the antenna.ini file.</param>
        /// <param name="antennaNames">The antennas to locate definitions for.</param>
        /// <returns>An empty collection if none of the antenna names exist within the 
        /// antenna.ini file.</returns>
        private List<AntennaDefinition> ReadAntennaDefinitions(
            StreamReader file, List<string> antennaNames)
        {
            // Each definition is put at the slot of its name, so the output follows the order of
            // antennaNames, not the file order. Names with no section leave null slots, and those
            // are dropped below.
            AntennaDefinition?[] defs = new AntennaDefinition?[antennaNames.Count];

            string line = null;
            while ((line = file.ReadLine()) != null)
            {
                if (line.StartsWith("["))
                {
                    line = line.Substring(1).TrimEnd("]".ToCharArray());
                    if (antennaNames.Contains(line))
                    {
                        List<string> lines = new List<string>();
                        ReadLinesToNextSection(file, lines);

                        AntennaDefinition def = ExtractAntennaInfo(line, lines);
                        // For a duplicate name, IndexOf gives the first slot only. Later copies of
                        // the name stay null.
                        int index = antennaNames.IndexOf(line);

                        defs[index] = def;
                    }
                }
            }

            List<AntennaDefinition> finalDefs = new List<AntennaDefinition>();
            foreach (AntennaDefinition? def in defs)
            {
                if (def != null)
                {
                    finalDefs.Add((AntennaDefinition)def);
                }
            }

            return finalDefs;
        }

        /// <summary>
        /// Doesn't allow a line that starts with "[" to be added to the properties collection.
        /// Since the inis use that character to set sections, there is special handling needed.
        /// This will not add empty lines to the properties collection.
        /// </summary>
        /// <param name="file">The already opened StreamReader to the file to be read.</param>
        /// <param name="properties">The collection the lines will be added to.</param>
        private void ReadLinesToNextSection(StreamReader file, List<string> properties)
        {
            // Peek is used so the next section header is not consumed. The caller can still see
            // it, which ReadAntennaDefinitions relies on.
            while (file.Peek() > -1)
            {
                // Only a '[' in the first column ends the section. An indented header line is
                // trimmed and added as a property.
                if (file.Peek() == '[')
                {
                    return;
                }

                // Lines are trimmed before they are stored, so keys are compared without leading
                // spaces.
                string line = file.ReadLine().Trim();
                if (!String.IsNullOrEmpty(line))
                {
                    properties.Add(line);
                }
            }
        }

        /// <summary>
        /// Using the line information gathered from the ini file, this parses out
        /// the line and creates the AntennaDefinition.
        /// </summary>
        /// <param name="name">The section name.</param>
        /// <param name="properties">The strings in Name=Value format.</param>
        /// <returns>The AntennaDefinition that describes the antenna.</returns>
        private AntennaDefinition ExtractAntennaInfo(string name, List<string> properties)
        {
            AntennaDefinition antenna = new AntennaDefinition();
            antenna.Name = name;
            antenna.Internal = false;

            List<MeasurementMethod> methods = new List<MeasurementMethod>();

            foreach (string s in properties)
            {
                if (s.StartsWith("["))
                {
                    break;
                }

                // An empty entry ends the parse, not just that entry. ReadLinesToNextSection never
                // adds empty lines, but the lines gathered in GetAntennaDefinition are not trimmed
                // or filtered.
                if (String.IsNullOrEmpty(s))
                {
                    break;
                }

                string[] split = s.Split("=".ToCharArray());
                if (split.Count() == 2)
                {
                    if (split[0] == "Name")
                    {
                        antenna.DisplayName = split[1].Trim();
                    }
                    else if (split[0] == "CharCode")
                    {
                        antenna.CharCode = split[1].Trim();
                    }
                    else if (split[0] == "Internal")
                    {
                        antenna.Internal = (split[1].Trim() == "1");
                    }
                    else if (split[0] == "Type")
                    {
                        try
                        {
                            antenna.Type = Int32.Parse(split[1].Trim());
                        }
                        catch (Exception)
                        {
                            // A Type that is not numeric becomes 0 rather than failing the whole
                            // definition.
                            antenna.Type = 0;
                        }
                    }
                    else if (split[0].StartsWith("MeasMethod"))
                    {
                        // Methods keep file order. Lines that fail to parse are skipped, so array
                        // indexes can shift relative to the MeasMethodN numbers.
                        MeasurementMethod? method = GetMethodFromString(split[1]);
                        if (method != null)
                        {
                            methods.Add((MeasurementMethod)method);
                        }
                    }
                }
            }

            antenna.MeasurementMethods = methods.ToArray();
            return antenna;
        }

        /// <summary>
        /// Converts a MeasMethod string to a MeasurementMethod.
        /// </summary>
        /// <param name="methodStr">The value of the MeasMethod ini key.</param>
        /// <returns>On success, the method is returned, otherwise, null is returned.</returns>
        private MeasurementMethod? GetMethodFromString(string methodStr)
        {
            try
            {
                MeasurementMethod method;

                // The expected format is "radial,vertical,tape,\"name\"". Fewer than four fields
                // throws and returns null. Spaces and quotes are stripped from the name.
                string[] split = methodStr.Split(",".ToCharArray());

                method.Radial = Double.Parse(split[0], CultureInfo.InvariantCulture);
                method.Vertical = Double.Parse(split[1], CultureInfo.InvariantCulture);
                method.Tape = Double.Parse(split[2], CultureInfo.InvariantCulture);
                method.Name = split[3].Trim(" \"".ToCharArray());

                return method;
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion

        #region Static methods
        /// <summary>
        /// Gets the antenna type and measurement method to use with the
        /// specified receiver. The defaults are stored in static
        /// dictionaries initialized within this class.
        /// </summary>
        /// <param name="receiverName">Name of the receiver.</param>
        /// <param name="isLowAccuracy">if set to <c>true</c> use low accuracy mode.</param>
        /// <param name="antennaType">Out parameter providing the antenna type to use.</param>
        /// <param name="measurementMethod">Out parameter providing the measurement method to use.</param>
        /// <param name="applyAntennaCorrection">Out parameter to indicate if antenna correction should be used.</param>
        public static void GetDefaultAntennaInfo(string receiverName, bool isLowAccuracy,
            out string antennaType, out string measurementMethod, out bool applyAntennaCorrection)
        {
            // Used only for names missing from the map: XE for low accuracy, FB otherwise.
            const string XeAntennaTypeId = "XE";
            const string FbAntennaTypeId = "FB";
            const string MeasurementMethodId = "0";

            applyAntennaCorrection = false;
            antennaType = XeAntennaTypeId;
            measurementMethod = MeasurementMethodId;

            AntennaDetails details;

            // A null receiverName makes ContainsKey throw ArgumentNullException.
            if (_antennaDetailMap.ContainsKey(receiverName))
            {
                details = _antennaDetailMap[receiverName];
                antennaType = details.AntennaType;
                applyAntennaCorrection = details.ApplyAntennaCorrection;
                measurementMethod = details.MeasurementMethod;

                // Names found in the map ignore isLowAccuracy.
                return;
            }

            // Set antennaType to XeAntennaTypeId if low accuracy is enabled, else set it to FbAntennaTypeId
            // default operation mode is high accuracy
            antennaType = isLowAccuracy ? XeAntennaTypeId : FbAntennaTypeId;
        }
        #endregion
    }
}
