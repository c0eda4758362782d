/*
 * Python scripts are used to import survey files: the file extension selects candidate scripts
 * from a statically cached table, a PythonConverter checks whether one of them accepts the file,
 * and the chosen script converts the file to a JobXML file that the Importer then reads into an
 * imported file. CanImport stores the description of the matching script in a shared field.
 * Import, GetScriptPath and TypeDescription read that field, so CanImport, the Import overload
 * taking a description, or the TypeDescription setter must run before Import. Converter progress
 * is re-raised through Progress. Related files gathered after a successful import are returned by
 * GetAfterImportFiles.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.DiskIO;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.JobXML;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Interfaces.Client;
using System.Runtime.InteropServices;

namespace Brimeto.Vce.Data.PythonImporter
{
    [Import]
    [Guid("826F0646-D59A-4B31-A1D2-423E584F3AB0")]
    public class ImportPython : IImporter, IImporterTypeDescription, IImportExtraction, IImporterSupport, IImportInvocationInformation, IMidProcessImporter
    {
        /// <summary>
        /// Each new PythonConverter takes this folder. The cached converter copies it only when
        /// first created, so setting ScriptFolder later does not change that one.
        /// </summary>
        internal string m_ScriptFolder = SearchPath.PythonImportScriptFilePath;
        public string ScriptFolder
        {
            get { return m_ScriptFolder; }
            set { m_ScriptFolder = value; }
        }
        /// <summary>
        /// Holds the extension of the last file a script accepted, with its original casing because
        /// it is not lowercased. DefinitionExtension exposes it.
        /// </summary>
        private string _ExtensionSearched = string.Empty;

        public ImportPython()
        {
        }

        /// <summary>
        /// Read from the lazily created shared converter, not from the converters that
        /// CanImportInternal creates for each check.
        /// </summary>
        public string CannotImportReason { get { return ImportPythonConverter.CannotImportReason; } }
        public string ResultSummary { get { return null; } }

        /// <summary>
        /// Created on first read. The setter casts, so a value of any other type throws
        /// InvalidCastException. A null value makes the next read create fresh settings.
        /// </summary>
        public object Settings { get { return m_settings == null ? m_settings = new ImportPythonSettings() : m_settings; } set { m_settings = (ImportPythonSettings)value; } }
        public string Description { get { return Resources.ImporterDescription; } }
        public uint Rank { get { return 0; } }

        public bool CanImport(string FileName, IProject iProject)
        {
            // Passes the description remembered from the last match. When that is null, every
            // script for the extension is tried. After a match, later calls try only scripts with
            // that description.
            return CanImport(FileName, iProject, _ImportTypeDescriptionFoundDuringCanImport);
        }

        public bool CanImport(string FileName, IProject iProject, string typeDescription, bool fileExtensionMustMatch = true)
        {
            // The extension is lowercased so that ".TXT" and ".txt" look up the same table entry.
            // A file with no extension looks up the empty string.
            string fileExt = Path.GetExtension(FileName).ToLower();
            if (ScriptInformations.ContainsKey(fileExt))
            {
                // it contains, just in case
                if (CanImportInternal(FileName, ScriptInformations[fileExt], typeDescription))
                {
                    return true;
                }
            }
            return false;
        }

        private bool CanImportInternal(string faFileName, List<ImportScriptInformation> importScripts, string typeDescriptionIn)
        {
            bool retVal = false;
            foreach (ImportScriptInformation sic in importScripts)
            {
                // A null description accepts every script. Otherwise only scripts whose
                // Description equals it exactly are tried.
                if ((null != typeDescriptionIn) && (typeDescriptionIn != sic.Description))
                    continue;
                // A fresh converter is created for each candidate. The first script that accepts
                // the file wins, and its description and extension become the shared state that
                // Import relies on.
                PythonConverter conv = new PythonConverter();
                conv.ScriptFolder = m_ScriptFolder;
                string scriptName = sic.Script;
                if (conv.CanImport(faFileName, scriptName))
                {
                    _ImportTypeDescriptionFoundDuringCanImport = sic.Description;
                    _ExtensionSearched = Path.GetExtension(faFileName);
                    return true;
                }
            }
            return retVal;

        }

        private string _ImportTypeDescriptionFoundDuringCanImport;
        public string ImportTypeDescriptionFoundDuringCanImport
        {
            get { return _ImportTypeDescriptionFoundDuringCanImport; }
        }

        public event ProgressEventHandler Progress;

        public IImportedFile Import(string fileName, IProject iProject, Brimeto.Sdk.UserInterfaces.IImportInformation importInformation, ICoordinateSystemUI iImportDlgs, out bool needRecomputeProject, string typeDescription)
        {
            _ImportTypeDescriptionFoundDuringCanImport = typeDescription;
            return Import(fileName, iProject, importInformation, iImportDlgs, out needRecomputeProject);
        }

        public IImportedFile Import(string fileName, IProject iProject, Brimeto.Sdk.UserInterfaces.IImportInformation importInformation, ICoordinateSystemUI iImportDlgs, out bool needRecomputeProject)
        {
            // Kept for the lifetime of the instance. The needRecomputeProject value is finally set
            // by the inner Importer.
            m_ImportInformation = importInformation;
            needRecomputeProject = false;
            if (!File.Exists(fileName))
                throw new FileNotFoundException(String.Format(Resources.FileNotFound, fileName));
            needRecomputeProject = false;
            PythonConverter converter = new PythonConverter();

            converter.ScriptFolder = m_ScriptFolder;
            string tmpFile = string.Empty;
            // The JobXML file goes beside the source when that folder is writable. Otherwise it
            // goes to the temporary directory under the same name: survey.txt becomes survey plus
            // JobXMLFileExt.
            bool tmpFileCreatedInProjectFolder = AccessRights.CanWrite(Path.GetDirectoryName(fileName));
            string jxlFile = Path.ChangeExtension(fileName, JxlParser.JobXMLFileExt);
            if (!tmpFileCreatedInProjectFolder)
                jxlFile = Path.Combine(TemporalDirectory.Path, Path.GetFileName(jxlFile));
            converter.ProgressDelegate = ConverterProgress;
            string script = string.Empty;

            {
                String ext = System.IO.Path.GetExtension(fileName).ToLower();
                {
                    ImportPythonSettings settings = (ImportPythonSettings)Settings;
                    // The script is chosen by TypeDescription, so the description found during
                    // CanImport decides which conversion runs. An empty result makes Import return
                    // null instead of throwing.
                    script = GetScriptPath(fileName);
                    if (script.Length == 0)
                        return null;
                    // A failed conversion and a missing output file are treated alike. The
                    // resource message is filled with the first Error message logged for this
                    // file, or else the first Exception message. If neither exists, the format
                    // string is thrown as it stands.
                    if (!converter.ConvertToJxl(fileName, jxlFile, script, importInformation) || !File.Exists(jxlFile))
                    {
                        string mensajeExc = Resources.ConversionError;
                        var logMsgs = importInformation.GetMessages(fileName, Sdk.UserInterfaces.LogReportMessageType.Error);
                        if (logMsgs.Count > 0)
                            mensajeExc = String.Format(mensajeExc, logMsgs[0].Message);
                        else
                        {
                            logMsgs = importInformation.GetMessages(fileName, Sdk.UserInterfaces.LogReportMessageType.Exception);
                            if (logMsgs.Count > 0)
                                mensajeExc = String.Format(mensajeExc, logMsgs[0].Message);
                        }
                        throw new ApplicationException(mensajeExc);
                    }
                    tmpFile = jxlFile;

                    //Import jxl
                    IImportedFile iImportedFile = null;
                    IImporter importer = null;
                    try
                    {
                        // The inner importer gets the mid-process callback and the source name, so
                        // later stages refer to the original file rather than the temporary
                        // JobXML.
                        Importer impFile = new Importer();
                        impFile.MidProcessDelegate = MidProcessDelegate;
                        impFile.OriginalFileName = fileName;
                        iImportedFile = impFile.Import(tmpFile, iProject, importInformation, iImportDlgs, out needRecomputeProject, false);
                        // Only a RawDataBlock result has its FullName reset to the source path and
                        // its related files collected. Any other result is returned after the
                        // finally block deletes the temporary file.
                        RawDataBlock rawDataBlock = iImportedFile as RawDataBlock;
                        if (rawDataBlock != null)
                        {
                            // Add full name of file
                            rawDataBlock.FileProperties.FullName = fileName;
                            ((IImporterSupport)impFile).GetAfterImportFiles();

                            if (impFile != null)
                                m_MyRelatedFiles = ((IImporterHasRelatedFiles)impFile).GetRelatedFiles();
                            else
                                m_MyRelatedFiles = null;

                            if (File.Exists(jxlFile))
                                File.Delete(jxlFile);
                            return iImportedFile;
                        }
                    }
                    finally
                    {
                        if (importer != null)
                            importer.Progress -= ConverterProgress;
                        // The temporary JobXML is removed whether the import returns or throws, so
                        // no intermediate file is left behind.
                        if (File.Exists(jxlFile))
                            File.Delete(jxlFile);
                    }
                    return iImportedFile;
                }
            }
        }

        private string GetScriptPath(string fileName)
        {
            string scriptPath = string.Empty;
            string fileExt = System.IO.Path.GetExtension(fileName).ToLower();
            // The first entry for the extension whose Description equals TypeDescription wins. If
            // none matches, the empty string is returned.
            if (_importscript.ContainsKey(fileExt))
            {
                // it contains, just in case
                foreach (ImportScriptInformation sic in _importscript[fileExt])
                {
                    if (sic.Description != TypeDescription)
                        continue;
                    scriptPath = sic.Script;
                    break;
                }
            }
            return scriptPath;
        }

        /// <summary>
        /// Forwards converter progress with this importer as the sender. Nothing happens when no
        /// handler is attached.
        /// </summary>
        internal void ConverterProgress(object o, ProgressEventArgs e)
        {
            if (Progress != null) Progress(this, e);
        }

        /// <summary>
        /// Shares its backing field with ImportTypeDescriptionFoundDuringCanImport, so setting it
        /// steers both CanImport filtering and script selection.
        /// </summary>
        public string TypeDescription { get { return _ImportTypeDescriptionFoundDuringCanImport; } set { _ImportTypeDescriptionFoundDuringCanImport = value; } }
        public string DefinitionExtension { get { return _ExtensionSearched; } }

        /// <summary>
        /// Duplicate descriptions get numeric suffixes. Three scripts all described as "CSV" yield
        /// "CSV", "CSV (2)" and "CSV (3)", in the table's enumeration order.
        /// </summary>
        public string[] GetTypeDescriptions()
        {
            List<string> descriptions = new List<string>();
            foreach (List<ImportScriptInformation> lsic in ScriptInformations.Values)
            {
                foreach (ImportScriptInformation sic in lsic)
                {
                    string description = sic.Description;
                    if (descriptions.Contains(description))
                    {
                        int c = 2;
                        while (descriptions.Contains(description + @" (" + c.ToString() + @")")) c++;
                        description = description + @" (" + c.ToString() + @")";

                    }
                    descriptions.Add(description);
                }
            }
            return descriptions.ToArray();
        }

        /// <summary>
        /// No files are needed before import, and no fixed extensions are advertised. Supported
        /// extensions come from the script table.
        /// </summary>
        public string[] GetBeforeImportFiles()
        {
            return new string[0];
        }

        public string[] FileExtensions()
        {
            return new string[0];
        }

        private PythonConverter _Pythonconverter;
        /// <summary>
        /// Created on first use and reused afterwards. It supplies CannotImportReason and loads the
        /// script table.
        /// </summary>
        private PythonConverter ImportPythonConverter
        {
            get
            {
                if (_Pythonconverter == null)
                {
                    _Pythonconverter = new PythonConverter();
                    _Pythonconverter.ScriptFolder = this.m_ScriptFolder;
                }
                return _Pythonconverter;
            }
        }

        private ImportPythonSettings m_settings;
        private Brimeto.Sdk.UserInterfaces.IImportInformation m_ImportInformation;

        public class ImportScriptInformation
        {
            public ImportScriptInformation(string script, string description, string name)
            {
                Script = script;
                Description = description;
                Name = name;
            }
            private string _Script;
            public string Name { get { return _Name; } set { _Name = value; } }
            private string _Description;
            public string Description { get { return _Description; } set { _Description = value; } }
            private string _Name;
            public string Script { get { return _Script; } set { _Script = value; } }
        }
        /// <summary>
        /// Static, so it is loaded once and shared by all instances. It maps an extension to its
        /// script entries, in the order GetScriptsInformation returns them.
        /// </summary>
        private static Dictionary<String, List<ImportScriptInformation>> _importscript;
        private Dictionary<String, List<ImportScriptInformation>> ScriptInformations
        {
            get
            {
                if (_importscript == null)
                {
                    _importscript = ImportPythonConverter.GetScriptsInformation();
                }
                return _importscript;
            }
        }

        /// <summary>
        /// Set only when an import yields a RawDataBlock. Otherwise it keeps the value from an
        /// earlier import.
        /// </summary>
        private string[] m_MyRelatedFiles;


        #region IMidProcessImporter Members

        public Brimeto.Vce.Data.Interfaces.IImporterHost Host { get; set; }

        public bool NormalImport { get; set; }

        public Brimeto.Vce.Data.Interfaces.IImportedFile Originator { get; set; }

        public string OriginatorName { get; set; }

        public Brimeto.Vce.Data.Interfaces.ImportMidProcessDelegate MidProcessDelegate { get; set; }

        #endregion


        #region IImporter Members

        /// <summary>
        /// Never returns null. An empty array stands for no related files.
        /// </summary>
        public string[] GetAfterImportFiles()
        {
            if (m_MyRelatedFiles == null)
                return new string[0];
            return m_MyRelatedFiles;
        }

        #endregion


        /// <summary>
        /// Adds nothing to the base settings. It gives Settings a distinct type for the cast in the
        /// setter.
        /// </summary>
        public class ImportPythonSettings : Importer.ImportSettings
        {
            public ImportPythonSettings() { }
        }
    }
}
