using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.IO;
using System.Linq;

namespace FenraLor.Interoperability
{
    /// <summary>
    /// Information about a data provider.
    /// </summary>
    [Obfuscation(Feature = "renaming", Exclude = true, ApplyToMembers = false)]
    public struct ProviderInfo
    {
        /// <summary>
        /// The type of this provider (internal type identification).
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// The display name of this data exporter.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// The version of this data exporter.
        /// </summary>
        public string Version { get; set; }
        /// <summary>
        /// Determines if this data exporter supports exporting.
        /// </summary>
        public bool CanExport { get; set; }

        /// <summary>
        /// Determines if this data exporter supports reading and writing.
        /// </summary>
        public bool CanReadWrite { get; set; }
    }

    /// <summary>
    /// Exception specific to errors in Data Interoperabilities. These exceptions
    /// should be passed to the user.
    /// </summary>
    public class DataInteroperabilityException : Exception
    {
        /// <summary>
        /// Create a DataInteroperabilityException from a string message.
        /// </summary>
        /// <param name="msg">The string message for the exception.</param>
        public DataInteroperabilityException(string msg)
            : base(msg)
        {

        }
    }

    /// <summary>
    /// Data exporter management object for Data Services.
    /// </summary>
    public class DataProviderManager : IDisposable
    {
        /// <summary>
        /// Folder scanned for "*.dps.dll" provider assemblies. When null or empty,
        /// ValidateProviderSearchFolder sets it to the folder of this assembly. It is static, so
        /// every manager instance shares it.
        /// </summary>
        public static string ProviderSearchFolder { get; set; }

        //Lfv3 modification for network license
        private string esriProviderID="2D7C92C5-F6CD-4c15-B954-91E77916FF3E";

        /// <summary>
        /// Excluded from renaming together with ProviderInfo, so the type keeps its name in the
        /// built assembly.
        /// </summary>
        [Obfuscation(Feature = "renaming", Exclude = true, ApplyToMembers = false)]
        private struct ProviderData
        {
            internal ProviderInfo _info;
            /// <summary>
            /// Started provider instance. An entry is added to _providerData only after Start
            /// returned true, so Finish can call Stop on every entry.
            /// </summary>
            internal IDataProvider _pointer;
        }
        /// <summary>
        /// Null until providers are loaded and again after Finish. The Get methods test for null to
        /// decide whether to load.
        /// </summary>
        private List<ProviderData> _providerData;

        // Lfv3 modification for network license, we need to load the exporter on time
        static Dictionary<string, string> _providerType2FileName;

        /// <summary>
        /// Create a new exporter manager object. Can be created with the loadExporters
        /// flag to immediately load data exporter assemblies.
        /// </summary>
        /// <param name="loadProviders">Should we immediately load data exporter assemblies.</param>
        public DataProviderManager(bool loadProviders)
        {
            // With false, loading is deferred until the first Get call.
            if (loadProviders)
                LoadDataProviders();
        }

        private int _threadID;

        /// <summary>
        /// Creates and starts one instance of every IDataProvider class in every provider file. Any
        /// exception for a file is logged and that file is skipped, so one broken module never
        /// stops the others from loading. Calling this again replaces both lists, and providers
        /// already started are not stopped.
        /// </summary>
        private bool LoadDataProviders()
        {
            ValidateProviderSearchFolder();

            // Records the loading thread. Nothing in the shown code reads this value.
            _threadID = Thread.CurrentThread.ManagedThreadId;
            // Create a new Product and Provider list.
            _providerData = new List<ProviderData>();
            // Lfv3 modification
            _providerType2FileName = new Dictionary<string,string>();
            // Finally, load all the data exporters available in our installation folder.
            foreach (string providerFile in Directory.GetFiles(ProviderSearchFolder, "*.dps.dll"))
            {
                // The whole per-file body is inside the try, so a failure in GetTypes, in a
                // constructor or in Start drops the rest of that file only.
                try 
	            {
                    TraceLog.Log("Try to load [{0}]", providerFile);
                    bool started = false;
			        // Open the provider assembly and loop over any IDataProvider classes.
			        Assembly providerAssembly = Assembly.LoadFrom(providerFile);
			        if (null != providerAssembly)
                    {
			            // Search for classes that inherit from the IDataProvider interface.
                        foreach (Type t in providerAssembly.GetTypes())
                        {
						    // The interface is matched by simple name only, so a type implementing
						    // any interface called IDataProvider passes this test.
						    if (null == t.GetInterface(@"IDataProvider"))
							    // Not a data exporter class file.
							    continue;
						    string classname = t.FullName;
						    // Needs a public parameterless constructor. Abstract or interface
						    // types that implement IDataProvider throw here, and that abandons the
						    // remaining types in the file.
						    object o = Activator.CreateInstance(t);
						    if (null == o) continue;
						    IDataProvider dataProvider = (IDataProvider)o;
                            IDataExport dataExport = dataProvider as IDataExport;
                            IDataUpdate dataUpdate = dataProvider as IDataUpdate;
                            // Lfv3 modification
                            _providerType2FileName.Add(dataProvider.ProviderType, providerFile);

                            // Load the exporter.
                            ProviderData p = new ProviderData();
                            p._info.Name = dataProvider.DisplayName;
                            p._info.Type = dataProvider.ProviderType;
                            p._info.Version = dataProvider.Version;
                            p._info.CanExport = dataExport != null;
                            p._info.CanReadWrite = dataUpdate != null;
                            // The mapping above was added before Start, so a provider that fails
                            // to start can still be loaded on demand later by GetDataProvider.
                            if (dataProvider.Start(@""))
                            {
                                p._pointer = dataProvider;
                                _providerData.Add(p); 
                                started = true;

                            }
                        }
                    }
                    // Logged per file. "Started" means at least one class in the file started.
                    if (started)
                        TraceLog.Log("Started {0}.", providerFile);
                    else
                        TraceLog.Log("Cannot start {0}.", providerFile);
                }
                catch (Exception ex)
                {
                    // Error loading this data exporter. This can happen if there is 
                    // asset is missing or the license is checked out. Ignore and go to 
                    // next exporter.
                    TraceLog.Log("Error loading or starting {0}, error {1}.", providerFile, ex.Message);
                    // When GetTypes throws this, the individual loader errors explain which
                    // dependent assembly failed.
                    var rtle = ex as ReflectionTypeLoadException;
                    if (rtle != null)
                        foreach (var le in rtle.LoaderExceptions)
                            TraceLog.Log(le.Message);
                }
            }
            TraceLog.Log("Finished loading data providers.");

            return true;
        }

        /// <summary>
        /// Unload all loaded data exporter assemblies.
        /// </summary>
        /// <returns>A boolean indicating success.</returns>
        public bool Finish()
        {
            // Never loaded or already finished. Repeated calls are harmless.
            if (null == _providerData)
                return true;
            
            // Process each exporter.
            for (int j = 0; j < _providerData.Count; j++)
            {
                ProviderData p = _providerData[j];
                // Stop runs in list order. An exception here leaves the list partly stopped and
                // still assigned.
                p._pointer.Stop();
                // Release the exporter.
                p._pointer = null;
            }
            _providerData.Clear();
            // Setting the list to null makes the next Get call load and start the providers again.
            _providerData = null;
            return true;
        }

        /// <summary>
        /// Get all data exporter infos inside the manager.
        /// </summary>
        /// <returns>A list of data exporters.</returns>
        public ProviderInfo[] GetDataProviderInfos()
        {
            // Loads on first use. An empty folder gives an empty array, not null.
            if (_providerData == null)
                LoadDataProviders();

            ProviderInfo[] infos = new ProviderInfo[_providerData.Count];
            for (int j = 0; j < _providerData.Count; j++)
                infos[j] = _providerData[j]._info;
            return infos;
        }
        /// <summary>
        /// Get all data updater infos inside the manager.
        /// </summary>
        /// <returns>A list of data providers.</returns>
        public ProviderInfo[] GetDataUpdaterInfos()
        {
            if (_providerData == null)
                LoadDataProviders();

            // Keeps only providers whose class implements IDataUpdate.
            List<ProviderInfo> infos = new List<ProviderInfo>();
            for (int j = 0; j < _providerData.Count; j++)
            {
                ProviderData p = _providerData[j];
                if (p._info.CanReadWrite)
                    infos.Add(_providerData[j]._info);
            }
            return infos.ToArray();
        }

        /// <summary>
        /// Get all data exporter infos inside the manager.
        /// </summary>
        /// <returns>A list of data providers.</returns>
        public ProviderInfo[] GetDataExporterInfos()
        {
            if (_providerData == null)
                LoadDataProviders();

            // Keeps only providers whose class implements IDataExport.
            List<ProviderInfo> infos = new List<ProviderInfo>();
            for (int j = 0; j < _providerData.Count; j++)
            {
                ProviderData p = _providerData[j];
                if (p._info.CanExport)
                    infos.Add(_providerData[j]._info);
            }
            return infos.ToArray();
        }

        /// <summary>
        /// Get an IDataProvider object for the provider type from within the manager.
        /// </summary>
        /// <param name="providerType">The provider type to load.</param>
        /// <returns>An IDataProvider object or null if an error occured.</returns>
        public IDataProvider GetDataProvider(string providerType)
        {
            // 14-Nov-2011 Support loading e1 provider from network license.
            // e1 provider does not exist in the [DLTools5]\Provider. 
            // In this case, we load it directly from the [Esri.Mobile.Data]\Provider
            // So we need to treat it as a special case here
            if ((_providerData == null) && ((_providerType2FileName == null) || (providerType != esriProviderID)))
                LoadDataProviders();

            // The listed provider ID is never served from the started list. It is always created
            // fresh from its file through the mapping, so every such call returns a new started
            // instance that this manager does not track or stop.
            if (_providerData != null && providerType != esriProviderID)
            {
                for (int j = 0; j < _providerData.Count; j++)
                {
                    ProviderData p = _providerData[j];
                    if (p._info.Type == providerType)
                        return p._pointer;
                }
            }
            else if ((_providerType2FileName != null) && _providerType2FileName.ContainsKey(providerType))
            {
                // Find the provider and load it directly.
                Assembly providerAssembly = Assembly.LoadFrom(_providerType2FileName[providerType]);
                if (null == providerAssembly)
                    return null; // Couldn't load provider.
                // Search for classes that inherit from the IDataProvider interface.
                foreach (Type t in providerAssembly.GetTypes())
                {
					if (null == t.GetInterface(@"IDataProvider"))
						// Not a data exporter class file.
						continue;
					// Returns null on the first type that cannot be built, without trying the
					// other types.
					object o = Activator.CreateInstance(t);
					if (null == o)
						return null;
					IDataProvider dataProvider = (IDataProvider)o;
					// A type whose Start fails is skipped, and the next matching class is tried.
					if (dataProvider.Start(@""))
						return dataProvider;
                }
            }
            return null;
        }

        /// <summary>
        /// Load a DICProvider File from the specified file.
        /// </summary>
        /// <param name="filename">File name</param>
        /// <returns>DICProvider file, or null if file name is invalid.</returns>
        public IDataProvider LoadFromFile(string filename)
        {
            // Loads a single provider by a name relative to ProviderSearchFolder. Path.Combine
            // keeps an absolute filename unchanged. The provider returned is not added to
            // _providerData, so the caller is responsible for stopping it.
            ValidateProviderSearchFolder();

            _threadID = Thread.CurrentThread.ManagedThreadId;
            string fileName = System.IO.Path.Combine(ProviderSearchFolder, filename);
            if(!System.IO.File.Exists(fileName))
                return null;
            TraceLog.Log("Try to load a provider from " + fileName);
            Assembly providerAssembly = Assembly.LoadFrom(fileName);
            if (null == providerAssembly)
                return null; // Couldn't load provider.
            // Search for classes that inherit from the IDataProvider interface.
            foreach (Type t in providerAssembly.GetTypes())
            {
                if (null == t.GetInterface(@"IDataProvider"))
                    // Not a data exporter class file.
                    continue;
                object o = Activator.CreateInstance(t);
                if (null == o)
                    return null;
                IDataProvider dataProvider = (IDataProvider)o;
                if (dataProvider.Start(@""))
                {
                    TraceLog.Log("Provider loaded and started");
                    return dataProvider;
                }
            }
            TraceLog.Log("File is not a DIC data provider");
            return null;
        }

        private void ValidateProviderSearchFolder()
        {
            if (string.IsNullOrEmpty(ProviderSearchFolder))
            {
                // Set the search folder to the current one.
                string asmPath = Assembly.GetExecutingAssembly().Location;
                ProviderSearchFolder = System.IO.Path.GetDirectoryName(asmPath);
            }
            TraceLog.Log("Loading data providers from [{0}]", ProviderSearchFolder);
        }

        void IDisposable.Dispose()
        {
            if (_providerData != null) 
                Finish();
        }

        /// <summary>
        /// Returns start unchanged when it is free. Otherwise it appends "_2", "_3" and so on.
        /// Example: with "Road" and "road_2" present, "Road" gives "Road_3". Comparison ignores
        /// case.
        /// </summary>
        internal static string MakeUniqueID(string start, List<string> otherIDs)
        {
            string candidate = start;
            if (!otherIDs.Contains(candidate, StringComparer.OrdinalIgnoreCase)) return candidate;

            int i = 2;
            do
            {
                candidate = string.Format("{0}_{1}", start, i++);
            }
            while (otherIDs.Contains(candidate, StringComparer.OrdinalIgnoreCase));
            return candidate;
        }
    }
}
