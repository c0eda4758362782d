namespace Brimeto.Vce.Data.PythonImporter
{
    using IronPython.Hosting;
    using Microsoft.Scripting.Hosting;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.IO;
    using System.Xml.Serialization;
    using System.Xml.Xsl;
    using System.Xml.Schema;
    using Brimeto.DiskIO;
    using Brimeto.Geodetic.Math;
    using Brimeto.Sdk.UserInterfaces;
    using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
    using Brimeto.Vce.Interfaces.ProgressBar;
    using Brimeto.Vce.Data.Interfaces;

    /// <summary>
    /// A class to convert a point file to jPub Job XML to allow it to use used by VCE
    /// </summary>
    public class PythonConverter
    {
        private const String CanImportFunc = "CanImport";
        private const String ConvertToCyrarexFunc = "ConvertToCyrarex";
        private String pythonDll = null;
        private String cannotImportReason = String.Empty;

        /// <summary>
        /// Callback to let user know the current progress of the import.
        /// </summary>
        public Brimeto.Vce.Data.Interfaces.ProgressEventHandler ProgressDelegate { get; set; }

        /// <summary>
        /// The folder added to the script engine's search paths.
        /// </summary>
        public String ScriptFolder
        {
            get { return this.scriptFolder; }
            set { this.scriptFolder = value; }
        }

        private String description = String.Empty;
        private String scriptFolder = SearchPath.PythonImportScriptFilePath;

        /// <summary>
        /// Constructor
        /// </summary>
        public PythonConverter()
        {
            this.CannotImportReason = String.Empty;
        }

        internal String GetDescription()
        {
            return this.description;
        }

        private String PythonDll
        {
            get
            {
                if (this.pythonDll == null)
                    this.pythonDll = Path.Combine(SearchPath.GetApplicationBasePath(), "Dll");

                return this.pythonDll;
            }
        }
        private bool IsPythonDllAvailable()
        {
            if (!File.Exists(Path.Combine(this.PythonDll, "IronPython.dll")))
            {
                if (!File.Exists(Path.Combine(this.PythonDll, "IronPython.dll")))
                    return false;
            }

            if (!File.Exists(Path.Combine(this.PythonDll, "Lib", "StateMachine.py")))
                return false;

            if (!Directory.Exists(Path.Combine(Path.Combine(SearchPath.PythonImportScriptFilePath, "Direct"),"Lib")))
                return false;

            return true;
        }
        internal Dictionary<String, List<ImportPython.ImportScriptInformation>> GetScriptsInformation()
        {
            Dictionary<String, List<ImportPython.ImportScriptInformation>> scriptList = new Dictionary<String, List<ImportPython.ImportScriptInformation>>();

            if (!Directory.Exists(SearchPath.PythonImportScriptFilePath))
                return scriptList;

            String[] files = Directory.GetFiles(SearchPath.PythonImportScriptFilePath, "*.py");

            if (files.Length == 0)
                return scriptList;

            if (!this.IsPythonDllAvailable())
                return scriptList;

            try
            {
                // Try each script
                ScriptEngine engine = this.CreateScriptEngine(true);

                for (int i = 0; i < files.Length; i++)
                {
                    String file = files[i];

                    try
                    {
                        ScriptScope scope = engine.CreateScope();
                        CompiledCode compiled = engine.CreateScriptSourceFromFile(file).Compile();
                        String name = Path.GetFileNameWithoutExtension(file);
                        scope.SetVariable("file_name", name);
                        compiled.Execute(scope);

                        dynamic module = scope.GetVariable("module");
                        dynamic information = module();

                        String description = information[0];
                        String shortDescription = information[1];
                        String detailedDescription = information[2];

                        if (description.Length > 0 && shortDescription.Length > 0 && detailedDescription.Length > 0)
                        {
                            String[] extensions = description.ToLower().Split(new char[] { ';' });
                            for (int j = 0; j < extensions.Length; ++j)
                            {
                                String extension = extensions[j].Trim();
                                if (!scriptList.ContainsKey(extension))
                                {
                                    scriptList.Add(extension, new List<ImportPython.ImportScriptInformation>());
                                }

                                scriptList[extension].Add(new ImportPython.ImportScriptInformation(file, shortDescription, detailedDescription));
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // Ignore the errors
                    }
                }
            }
            catch (Exception)
            {
                // Ignore the errors
            }

            return scriptList;
        }

        private ScriptEngine CreateScriptEngine( bool quitMode )
        {
            Dictionary<String, Object> options = new Dictionary<String, Object>();
            if (Debugger.IsAttached)
                options["Debug"] = true;

            ScriptEngine engine = Python.CreateEngine(options);
            ICollection<string> searchPaths = engine.GetSearchPaths();
            searchPaths.Add(this.PythonDll);
            searchPaths.Add(Path.Combine(this.PythonDll,"lib"));
            searchPaths.Add(this.scriptFolder);
            searchPaths.Add(Path.Combine(this.scriptFolder,"lib"));
            engine.SetSearchPaths(searchPaths);
            return engine;
        }

        internal String CannotImportReason
        {
            get { return this.cannotImportReason; }
            private set { this.cannotImportReason = value; }
        }
        internal bool ConvertToJxl(String input_full_path, String output_full_path, String full_script_path, IImportInformation import_information)
        {
            bool result = false;
            try
            {
                import_information.AddFile(input_full_path);

                ScriptEngine engine = this.CreateScriptEngine(true);

                ScriptScope scope = engine.CreateScope();
                scope.SetVariable("input_file_path", input_full_path);
                scope.SetVariable("script_file_path", full_script_path);
                scope.SetVariable("output_file_path", output_full_path);

                PythonCyrarexObject cyrarex_object = new PythonCyrarexObject(this, import_information);
                
                scope.SetVariable("cyrarex", cyrarex_object);

                CompiledCode compiled = engine.CreateScriptSourceFromFile(full_script_path).Compile();
                compiled.Execute(scope);

                Action<String, String, PythonCyrarexObject> convertToCyrarexAction;

                if( false == scope.TryGetVariable(PythonConverter.ConvertToCyrarexFunc, out convertToCyrarexAction))
                {
                    return result;
                }

                convertToCyrarexAction(input_full_path, output_full_path, cyrarex_object);

                result = true;
            }
            catch (ProgressBarCancelledException)
            {
                result = false;
            }
            catch (Exception ex)
            {
                import_information.AddMessage(LogReportMessageType.Exception, ex.Message, 0);
                result = false;
            }
            return result;
        }

        internal bool CanImport(String file_name, String script_file_name)
        {
            bool result = false;
            if( ! this.IsPythonDllAvailable())
            {
                return false;
            }

            try
            {
                ScriptEngine engine = this.CreateScriptEngine(false);

                ScriptScope scope = engine.CreateScope();
                scope.SetVariable("script_file_path", script_file_name);
                scope.SetVariable("import_file_path", file_name);

                CompiledCode compiled = engine.CreateScriptSourceFromFile(script_file_name).Compile();
                compiled.Execute(scope);

                dynamic can_import = scope.GetVariable(CanImportFunc);

                result = can_import(file_name);
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// A class used to allow the Python script to do the conversion.
        /// </summary>
        public class PythonCyrarexObject
        {
            private PythonConverter pythonConverter;
            private IImportInformation import_information_;
            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="theConverter"></param>
            public PythonCyrarexObject(PythonConverter theConverter, IImportInformation importInfo)
            {
                pythonConverter = theConverter;
                import_information_ = importInfo;
            }

            public bool file_contains_gps_data;
            public bool file_contains_lat_longs;

            /// <summary>
            /// Callback from script to indicate the progress percentage
            /// </summary>
            /// <param name="percent">the percentage progress 0-100</param>
            public void Progress(int percent)
            {
                Brimeto.Vce.Data.Interfaces.ProgressEventArgs args = new Brimeto.Vce.Data.Interfaces.ProgressEventArgs();
                args.ProgressPercentage = percent;
                if (this.pythonConverter.ProgressDelegate != null)
                {
                    this.pythonConverter.ProgressDelegate(this, args);
                }
            }

            /// <summary>
            /// Callback to the script to add an error to the log
            /// </summary>
            /// <param name="error">the error message</param>
            public void AddError(String error)
            {
                import_information_.AddMessage(LogReportMessageType.Error, error, 0);
            }

            /// <summary>
            /// Callback to the script to add a warning to the log
            /// </summary>
            /// <param name="warning">the warning message</param>
            public void AddWarning(String warning)
            {
                import_information_.AddMessage(LogReportMessageType.Warning, warning, 0);
            }

            /// <summary>
            /// Callback to the script to add a message to the log
            /// </summary>
            /// <param name="message">the message</param>
            public void AddMessage(String message)
            {
                import_information_.AddMessage(LogReportMessageType.Info, message, 0);
            }

            /// <summary>
            /// Callback to the script to add an unrecognised data message to the log
            /// </summary>
            /// <param name="line">the line</param>
            /// <param name="data">the unrecognised data</param>
            public void AddUnrecognisedDataError(String line, String data)
            {
                String message = StrongTypedStringTable.UnrecognisedData;
                message += " line:" + line + " : " + data;
                this.AddMessage(message);
            }

            /// <summary>
            /// Callback to the script to convert a WGS84 lat/long/HT coordinate into an X/Y/Z equivalent
            /// </summary>
            /// <param name="lat">latitude in degrees</param>
            /// <param name="lng">longitude in degrees</param>
            /// <param name="ht">height from geoid in metres</param>
            /// <returns></returns>
            public double[] wgs84_llh_to_xyz(double lat, double lng, double ht)
            {
                double[] llh = new double[3];
                llh[0] = lat;
                llh[1] = lng;
                llh[2] = ht;
                return WGS84Transformations.GetWGS84XYZFromWGS84LLH(llh);
            }

            /// <summary>
            /// Callback to the script to convert a WGS84 X/Y/Z coordinate into a lat/long/HT equivalent
            /// </summary>
            /// <param name="x">position X in meters</param>
            /// <param name="y">position y in meters</param>
            /// <param name="z">position z in meters</param>
            /// <returns></returns>
            public double[] wgs84_xyz_to_llh(double x, double y, double z)
            {
                double[] llh = new double[3];
                llh[0] = x;
                llh[1] = y;
                llh[2] = z;
                return WGS84Transformations.GetWGS84LLHFromWGS84XYZ(llh);
            }

            /// <summary>
            /// Callback to the script to convert a UTC time into a GPS week and seconds
            /// </summary>
            /// <returns>the GPS week and the seconds</returns>
            public int[] utc_time_to_gps_time(int year, int month, int day, int hour, int minute, int second)
            {
                GPSTime gps_time = new GPSTime(year, month, day, hour, minute, (double)second, true);
                return new int[] { gps_time.Week, (int)gps_time.Seconds };
            }

            /// <summary>
            /// Apply transformation a an XML file;
            /// </summary>
            /// <param name="xml_file">the XML file's path</param>
            /// <param name="xslt_file">the XSLT file's path</param>
            /// <param name="output_file">the output file's path</param>
            public void apply_xslt(String xml_file, String xslt_file, String output_file)
            {
                try
                {
                    XsltSettings settings = new XsltSettings();
                    settings.EnableScript = true;
                    XslCompiledTransform transform = new XslCompiledTransform();
                    transform.Load(xslt_file, settings, null);
                    transform.Transform(xml_file, output_file);
                }
                catch (Exception)
                {
                    this.AddError("Could not convert XML");
                    throw;
                }
            }
        }
    }
}
