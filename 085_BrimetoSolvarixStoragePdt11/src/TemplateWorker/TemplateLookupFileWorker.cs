/*
 * Locates, reads, validates, copies and writes small key=value text files that list which
 * companion files (schema, codes, symbols, rules and others) belong to a project template. A
 * global template is a .txt list in a folder whose values name companion files without extension.
 * A local one is <project>.tem with same-named companion files beside it. Readers return
 * TemplateFileLookupModel instances, and ValidateTemplate picks the entries that must be present
 * by version. The public TemplateFileLookupModel property is shared state: the Write* methods
 * serialize whatever it holds, and several replace or change it first, while WriteGlobalToLocal
 * combines reading and copying to materialize a global template in a project folder.
 */
using IDiagnostic = Brimeto.Solvarix.IDiagnostics.IDiagnostics;
using IDiagnosticsTypes = Brimeto.Solvarix.IDiagnostics.Types;

using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

using Brimeto.Solvarix.Storage.Pdt11.Types;
using TemplateVersion = Brimeto.Solvarix.Storage.Core.Types.TemplateVersion;
using SurveyStatic = Brimeto.Solvarix.Storage.Core.Model.SurveyStaticPropertyModel;
using IFolderProvider = Brimeto.Solvarix.IFolderProvider.IFolderProvider;

namespace Brimeto.Solvarix.Storage.Pdt11.TemplateWorker
{
    /// <summary>
    /// Apart from the lookup model property and the two injected services it holds no state, so
    /// calls that do not touch that property do not affect each other.
    /// </summary>
    public class TemplateLookupFileWorker
    {
        /// <summary>
        /// Prefix for the messages logged by ReadLocalTemplateFileLookupModel;
        /// ReadGlobalTemplateFileLookupModel logs under its own method name instead.
        /// </summary>
        private const string DiagnosticsTag = "[TemplateLookupFileWorker]";

        /// <summary>
        /// Supplies ConfigFilesDir, where global lists are read and written, and MySolvarixDir,
        /// where local .tem files are written.
        /// </summary>
        private readonly IFolderProvider.IFolderProvider _folderProvider;
        private readonly IDiagnostic _diagnostics;

        /// <summary>
        /// Template file lookup model
        /// </summary>
        public TemplateFileLookupModel TemplateFileLookupModel { get; set; } =
            new TemplateFileLookupModel();

        /// <summary>
        /// Creates a new instance of <see cref="TemplateLookupFileWorker"/>
        /// </summary>
        /// <param name="diagnostics">Solvarix diagnostics</param>
        /// <param name="folderProvider">Solvarix folder provider</param>
        public TemplateLookupFileWorker(IDiagnostic diagnostics, IFolderProvider.IFolderProvider folderProvider)
        {
            // There are no null checks here: a null service only fails later, when a method logs a
            // message or reads one of the provider's folders.
            _diagnostics = diagnostics;
            _folderProvider = folderProvider;
        }

        /// <summary>
        /// Gets the template version for the given template path
        /// </summary>
        /// <param name="temConfigPath">The template path to get the version from</param>
        /// <returns>The <see cref="TemplateVersion"/></returns>
        /// <returns value="TemplateVersion.UNKNOWN">If for some reason the template could not read</returns>
        private TemplateVersion GetTemplateVersion(string temConfigPath)
        {
            // A missing file yields Unknown rather than an exception, which lets ValidateTemplate
            // accept either version's set of files.
            if (!File.Exists(temConfigPath))
            {
                return TemplateVersion.Unknown;
            }

            List<string> lines = File.ReadAllLines(temConfigPath).ToList();
            // Only the first line whose lowercase form starts with "v=" counts; "V=2" yields "2",
            // and no such line yields null.
            string value = GetFileNameFromKeyValueList(lines, "v");

            // Enum.TryParse accepts a member name or a numeric value, so the integer written by
            // the write methods parses back; null fails and gives Unknown, while a number with no
            // named member still parses and is later rejected by ValidateTemplate's default
            // branch.
            if (Enum.TryParse(value, out TemplateVersion templateVersion))
            {
                return templateVersion;
            }

            return TemplateVersion.Unknown;
        }

        /// <summary>
        /// Read the template .tem file and generates the model
        /// </summary>
        /// <param name="rootPath">Template folder</param>
        /// <param name="projectName">Name of the project</param>
        /// <returns>A Template lookup model</returns>
        public TemplateFileLookupModel ReadLocalTemplateFileLookupModel(string rootPath, string projectName)
        {
            // Tem file name and path.
            string templateFile = GetTemplateFileIfExists(rootPath, projectName, ".tem");
            // The .tem file is the anchor: without <projectName>.tem in rootPath no companion file
            // is looked for, e.g. rootPath root and projectName abc require root/abc.tem.
            if (string.IsNullOrEmpty(templateFile))
            {
                _diagnostics.CommonDiagnostics(DiagnosticsTag,
                    $"Project \"{projectName}\" does not contain a valid Template",
                    IDiagnosticsTypes.DiagnosticsLevel.DebugOutput);
                return null;
            }

            // Unknown is kept here, unlike in the global reader, so validation then accepts either
            // the V2 or the V1 set of files.
            TemplateVersion templateVersion = GetTemplateVersion(templateFile);
            // Each companion is <projectName> plus a fixed extension in rootPath and stays null
            // when absent; Name holds the full .tem path, not a bare name.
            var templateLookupModel = new TemplateFileLookupModel
            {
                TemplateVersion = templateVersion,
                Name = templateFile,
                Gis = GetTemplateFileIfExists(rootPath, projectName, ".xsd"),
                Xtt = GetTemplateFileIfExists(rootPath, projectName, ".xtt"),
                Feature = GetTemplateFileIfExists(rootPath, projectName, ".cod"),
                Symbol = GetTemplateFileIfExists(rootPath, projectName, ".sdn"),
                Lsg = GetTemplateFileIfExists(rootPath, projectName, ".lsg"),
                Sof = GetTemplateFileIfExists(rootPath, projectName, ".sof"),
                Rules = GetTemplateFileIfExists(rootPath, projectName, ".rul"),
                GisSearch = GetTemplateFileIfExists(rootPath, projectName, ".gsl"),
                GisDisplay = GetTemplateFileIfExists(rootPath, projectName, ".gdl"),
                Layer = GetTemplateFileIfExists(rootPath, projectName, ".lay"),
                Point = GetTemplateFileIfExists(rootPath, projectName, ".ps"),
                Line = GetTemplateFileIfExists(rootPath, projectName, ".ls")
            };

            // If the version's required companions are missing, the whole lookup fails with null
            // even though the .tem exists.
            if (!ValidateTemplate(templateLookupModel))
            {
                _diagnostics.CommonDiagnostics(DiagnosticsTag,
                    $"Project \"{projectName}\" does not contain a valid Template",
                    IDiagnosticsTypes.DiagnosticsLevel.DebugOutput);
                return null;
            }

            return templateLookupModel;
        }

        /// <summary>
        /// Returns the combined path only when a file exists there, otherwise null; fileName comes
        /// without extension, e.g. (root, "abc", ".xsd") checks root/abc.xsd.
        /// </summary>
        private string GetTemplateFileIfExists(string rootPath, string fileName,
            string fileExtension)
        {
            string fullTfiFile = Path.Combine(rootPath, fileName + fileExtension);
            if (!File.Exists(fullTfiFile))
            {
                return null;
            }

            return fullTfiFile;
        }

        /// <summary>
        /// Read the Global Template file and generates the <see cref="TemplateFileLookupModel"/>
        /// </summary>
        /// <param name="rootPath">Template folder path</param>
        /// <param name="templateName">The name of the template without extension.
        ///     (Template extension is applied internally)
        /// </param>
        /// <returns>an instance of <see cref="TemplateFileLookupModel"/></returns>
        public TemplateFileLookupModel ReadGlobalTemplateFileLookupModel(
            string rootPath, string templateName)
        {
            // The name is converted to its long form before .txt is added, so the file looked for
            // is <long name>.txt in rootPath.
            templateName = templateName.GetLongTemplateName();

            // Global template file name and path.
            string templateFile = GetTemplateFileIfExists(rootPath, templateName, ".txt");
            // A missing global file returns null without logging, unlike the validation failure
            // further down.
            if (string.IsNullOrEmpty(templateFile))
            {
                return null;
            }
            List<string> templateFileList = File.ReadAllLines(templateFile).ToList();

            // Defaults to V1, so a list with no V line or with text that does not parse is read as
            // V1.
            TemplateVersion templateVersion = TemplateVersion.V1;
            string version = GetFileNameFromKeyValueList(templateFileList, "v");

            if (Enum.TryParse(version, out TemplateVersion templateVersionType))
            {
                templateVersion = templateVersionType;
            }

            // An explicit Unknown is also turned into V1, so validation of a global template never
            // uses the either-version rule.
            if (templateVersion == TemplateVersion.Unknown)
            {
                templateVersion = TemplateVersion.V1;
            }

            // Each entry takes the value stored under its tag, drops any extension, adds the fixed
            // extension shown and checks rootPath; e.g. "G=gis_abc" gives root/gis_abc.xsd for Gis
            // and root/gis_abc.xtt for Xtt from the same tag. Point and Line ignore the list and
            // use pointstyles.txt and linestyles.txt in rootPath when those exist.
            var templateLookupModel = new TemplateFileLookupModel
            {
                Name = GetNameFromTemplateFile(templateFile, templateFileList),
                TemplateVersion = templateVersion,
                Gis = GetFileNameIfExists(rootPath, templateFileList, "g", ".xsd"),
                Xtt = GetFileNameIfExists(rootPath, templateFileList, "g", ".xtt"),
                Layer = GetFileNameIfExists(rootPath, templateFileList, "l", ".lay"),
                Feature = GetFileNameIfExists(rootPath, templateFileList, "f", ".txt"),
                Symbol = GetFileNameIfExists(rootPath, templateFileList, "s", ".sdn"),
                Lsg = GetFileNameIfExists(rootPath, templateFileList, "lsg", ".txt"),
                Sof = GetFileNameIfExists(rootPath, templateFileList, "sof", ".sof"),
                Rules = GetFileNameIfExists(rootPath, templateFileList, "r", ".txt"),
                GisSearch = GetFileNameIfExists(rootPath, templateFileList, "gs", ".txt"),
                GisDisplay = GetFileNameIfExists(rootPath, templateFileList, "gd", ".txt"),
                Point = GetTemplateFileIfExists(rootPath, "pointstyles", ".txt"),
                Line = GetTemplateFileIfExists(rootPath, "linestyles", ".txt")
            };

            // Lists in the older four-key layout name the codes file under C instead of F, so C is
            // tried only when no F file was found.
            if (string.IsNullOrEmpty(templateLookupModel.Feature))
            {
                templateLookupModel.Feature = GetFileNameIfExists(rootPath,
                    templateFileList,
                    "c",
                    ".txt");
            }

            // Logging here uses the method name as its tag, not DiagnosticsTag.
            if (!ValidateTemplate(templateLookupModel))
            {
                _diagnostics.CommonDiagnostics(nameof(ReadGlobalTemplateFileLookupModel),
                    $"template \"{templateName}\" is not valid",
                    IDiagnosticsTypes.DiagnosticsLevel.DebugOutput);
                return null;
            }

            return templateLookupModel;
        }

        /// <summary>
        /// Write a new template.pdt.txt file. Path given from settings, file name given with
        /// pdtName.
        /// </summary>
        /// <param name="projectName">Name of the pdt</param>
        /// <returns></returns>
        public string WriteGlobalTemplateFileLookupModel(string projectName)
        {
            // The file template.<projectName>.txt in ConfigFilesDir is created or overwritten, and
            // its content comes from the current TemplateFileLookupModel property, which must be
            // filled before the call.
            string templateFilePath = Path.Combine(_folderProvider.ConfigFilesDir,
                $"template.{projectName}.txt");

            WriteTemplateFileLookupModel(templateFilePath);
            return templateFilePath;
        }

        /// <summary>
        /// Same target path as the method above, but written in the four-key layout with no V line,
        /// which ReadGlobalTemplateFileLookupModel then reads back as V1.
        /// </summary>
        public string WriteGlobalTemplateFileLookupModel10(string projectName)
        {
            string templateFilePath = Path.Combine(_folderProvider.ConfigFilesDir,
                $"template.{projectName}.txt");

            WriteTemplateFileLookupModelV1(templateFilePath);
            return templateFilePath;
        }

        /// <summary>
        /// Serializes the shared model as eight KEY=value lines whose values are file names without
        /// folder or extension. A null entry becomes an empty value, e.g. "R=", because
        /// Path.GetFileNameWithoutExtension(null) returns null, and on reading GetFileName turns
        /// that empty value back into null. The version is written as its integer, which
        /// Enum.TryParse parses back.
        /// </summary>
        private void WriteTemplateFileLookupModel(string filePath)
        {
            List<string> template = new List<string>
            {
                $"V={(int)TemplateFileLookupModel.TemplateVersion}",
                $"F={Path.GetFileNameWithoutExtension(TemplateFileLookupModel.Feature)}",
                $"LSG={Path.GetFileNameWithoutExtension(TemplateFileLookupModel.Lsg)}",
                $"S={Path.GetFileNameWithoutExtension(TemplateFileLookupModel.Symbol)}",
                $"G={Path.GetFileNameWithoutExtension(TemplateFileLookupModel.Gis)}",
                $"GD={Path.GetFileNameWithoutExtension(TemplateFileLookupModel.GisDisplay)}",
                $"R={Path.GetFileNameWithoutExtension(TemplateFileLookupModel.Rules)}",
                $"GS={Path.GetFileNameWithoutExtension(TemplateFileLookupModel.GisSearch)}"
            };

            File.WriteAllLines(filePath, template);
        }

        /// <summary>
        /// Writes only L, S, G and C; C carries the Feature name, which matches the C fallback used
        /// when reading a global list.
        /// </summary>
        private void WriteTemplateFileLookupModelV1(string filePath)
        {
            List<string> template = new List<string>
            {
                $"L={Path.GetFileNameWithoutExtension(TemplateFileLookupModel.Layer)}",
                $"S={Path.GetFileNameWithoutExtension(TemplateFileLookupModel.Symbol)}",
                $"G={Path.GetFileNameWithoutExtension(TemplateFileLookupModel.Gis)}",
                $"C={Path.GetFileNameWithoutExtension(TemplateFileLookupModel.Feature)}",
            };

            File.WriteAllLines(filePath, template);
        }

        public void WriteLocalTemplateFileLookupModel(string projectName)
        {
            // The local file goes to MySolvarixDir as <projectName>.tem and replaces any earlier
            // one.
            var pdtTfiFilePath =
                Path.Combine(_folderProvider.MySolvarixDir, $"{projectName}.tem");

            // This changes the shared model itself, so the forced V2 stays on the property after
            // the call.
            TemplateFileLookupModel.TemplateVersion = TemplateVersion.V2;
            WriteTemplateFileLookupModel(pdtTfiFilePath);
        }

        /// <summary>
        /// Replaces the shared model with one built from the arguments, then writes it to
        /// templatePath exactly as given; no folder or extension is added here.
        /// </summary>
        public void WriteGlobalTemplateFileLookupModel(
            string templatePath,
            string fileNameSchema,
            string fileNameCodes,
            string fileNameSymbol,
            string fileNameLsgpl,
            string fileNameGisDisplay,
            string fileNameGisSearch,
            string fileNameRules,
            string fileNameSofCodes,
            string localLanguage)
        {
            TemplateFileLookupModel = new TemplateFileLookupModel
            {
                TemplateVersion = TemplateVersion.V2,
                Gis = fileNameSchema,
                Feature = fileNameCodes,
                Symbol = fileNameSymbol,
                Lsg = fileNameLsgpl,
                GisDisplay = fileNameGisDisplay,
                GisSearch = fileNameGisSearch,
                Rules = fileNameRules,
                Sof = fileNameSofCodes,
                LanguageLocal = localLanguage
            };

            TemplateFileLookupModel.TemplateVersion = TemplateVersion.V2;
            WriteTemplateFileLookupModel(templatePath);
        }

        public void WriteLocalTemplateFileLookupModel(
            string projectName, SurveyStatic surveyStaticProperty)
        {
            // Builds a fresh shared model from the survey properties, with Rules taken from
            // FileNameValidTests, and hands off to the one-argument overload, which writes
            // <projectName>.tem in MySolvarixDir.
            this.TemplateFileLookupModel = new TemplateFileLookupModel
            {
                TemplateVersion = TemplateVersion.V2,
                Gis = surveyStaticProperty.FileNameSchema,
                Feature = surveyStaticProperty.FileNameCodes,
                Symbol = surveyStaticProperty.FileNameSymbol,
                Lsg = surveyStaticProperty.FilenameLsgpl,
                GisDisplay = surveyStaticProperty.FileNameGisDisplay,
                GisSearch = surveyStaticProperty.FilenameGisSearch,
                Rules = surveyStaticProperty.FileNameValidTests,
                Sof = surveyStaticProperty.FileNameSofCodes,
                LanguageLocal = surveyStaticProperty.LocalLanguage
            };

            WriteLocalTemplateFileLookupModel(projectName);
        }

        /// <summary>
        /// Validate the given template.
        /// </summary>
        /// <param name="templateFileLookupModel">The given template to validate</param>
        /// <returns>true if the template is valid, otherwise false</returns>
        private bool ValidateTemplate(TemplateFileLookupModel templateFileLookupModel)
        {
            // Null counts as invalid instead of throwing.
            if (templateFileLookupModel == null)
            {
                return false;
            }

            // The version picks the required set; Unknown accepts a model meeting either set,
            // trying the shorter V2 set first, and any other value, such as an unnamed number
            // parsed from a V line, is rejected.
            switch (templateFileLookupModel.TemplateVersion)
            {
                case TemplateVersion.V1:
                    return ValidateV1Template(templateFileLookupModel);
                case TemplateVersion.V2:
                    return ValidateV2Template(templateFileLookupModel);
                case TemplateVersion.Unknown:
                    return ValidateV2Template(templateFileLookupModel) ||
                        ValidateV1Template(templateFileLookupModel);
                default:
                    return false;
            }
        }

        /// <summary>
        /// V1 needs six entries; for a global template Point and Line come only from the fixed
        /// pointstyles and linestyles files, so both must exist in that folder.
        /// </summary>
        private bool ValidateV1Template(TemplateFileLookupModel templateFileLookupModel)
        {
            return !string.IsNullOrEmpty(templateFileLookupModel.Gis) &&
                !string.IsNullOrEmpty(templateFileLookupModel.Feature) &&
                !string.IsNullOrEmpty(templateFileLookupModel.Symbol) &&
                !string.IsNullOrEmpty(templateFileLookupModel.Layer) &&
                !string.IsNullOrEmpty(templateFileLookupModel.Point) &&
                !string.IsNullOrEmpty(templateFileLookupModel.Line);
        }

        /// <summary>
        /// V2 needs only these four entries; every other entry is optional.
        /// </summary>
        private bool ValidateV2Template(TemplateFileLookupModel templateFileLookupModel)
        {
            return !string.IsNullOrEmpty(templateFileLookupModel.Gis) &&
                !string.IsNullOrEmpty(templateFileLookupModel.Feature) &&
                !string.IsNullOrEmpty(templateFileLookupModel.Symbol) &&
                !string.IsNullOrEmpty(templateFileLookupModel.Lsg);
        }

        private string GetNameFromTemplateFile(string fileName, List<string> list)
        {
            // The name is derived in priority order: the list file's own name, then the F value,
            // then the C value, and finally the unchanged input path.
            string templateName = string.IsNullOrEmpty(fileName)
                ? string.Empty
                : Path.GetFileName(fileName);

            // Case-insensitive prefix test; e.g. "Template.abc.txt" leaves "abc.txt" after the
            // prefix and "abc" after the extension is dropped.
            if (templateName.ToLower().StartsWith("template."))
            {
                return Path.GetFileNameWithoutExtension(templateName.Substring("template.".Length));
            }

            // Takes the text after the last underscore, e.g. "F=features_abc" gives "abc" and
            // "a_b_c" gives "c"; a value without an underscore moves on to the C tag.
            string fileNameTag = GetFileNameFromKeyValueList(list, "f");
            if (fileNameTag != null && fileNameTag.Contains("_"))
            {
                return fileNameTag.Split('_').Last();
            }

            string formatTag = GetFileNameFromKeyValueList(list, "c");
            if (formatTag != null && formatTag.Contains("_"))
            {
                return formatTag.Split('_').Last();
            }

            // Falls back to the full path passed in, not just its file name.
            return fileName;
        }

        /// <summary>
        /// Get the file if exists
        /// </summary>
        /// <param name="rootPath">Root to get the file from</param>
        /// <param name="list">List of lines from the template file</param>
        /// <param name="tag">Tag to filter the list</param>
        /// <param name="extension">Extension of the file</param>
        /// <returns>Complete path if exists, and null if not.</returns>
        private string GetFileNameIfExists(string rootPath,
            List<string> list,
            string tag,
            string extension)
        {
            // A null path from GetFileName makes File.Exists return false, so an absent tag and an
            // absent file both end as null.
            string fullFilePath = GetFileName(rootPath, list, tag, extension);
            if (!File.Exists(fullFilePath))
            {
                return null;
            }

            return fullFilePath;
        }

        private string GetFileName(string rootPath, List<string> list, string tag,
            string extension)
        {
            // Any extension stored in the list is stripped so the caller's extension replaces it,
            // e.g. "sym_abc.sdn" with ".sdn" gives sym_abc.sdn, not sym_abc.sdn.sdn.
            string codeName = GetFileNameFromKeyValueList(list, tag);
            codeName = Path.GetFileNameWithoutExtension(codeName);
            // Covers both a tag that does not appear and an empty value such as "R=".
            if (string.IsNullOrEmpty(codeName))
            {
                return null;
            }

            return Path.Combine(rootPath, codeName + extension);
        }

        private string GetFileNameFromKeyValueList(List<string> list, string fileNameTag)
        {
            // The line is lowered but the tag is not, so tags must be passed in lowercase. The
            // appended "=" keeps tags apart, so "g" matches neither "GD=" nor "GS=" and "l" does
            // not match "LSG=". Only the first matching line is used.
            string line = list.FirstOrDefault(v => v.ToLower().StartsWith(fileNameTag + "="));
            // Takes the text between the first and second "=", so "G=a=b" yields "a" and a bare
            // "G=" yields an empty string.
            return line?.Split('=')[1];
        }

        /// <summary>
        /// Copies the global/common files from ConfigFilePath to the DestinationPath.
        /// And add this files to the out list. This files include:
        /// - the file wich matches the given <see cref="templateName"/>
        /// - the optional files wich are defined in the given TemplateName file.
        /// </summary>
        /// <param name="pdtName">Name of the project to download</param>
        /// <param name="templateName">Name of the global TemplateFile
        ///     which defines all needed template files.
        ///     Caution: without extension!!   (Extension is added internally)</param>
        /// <param name="destination">Path where the files should be copied to</param>
        /// <param name="localTemplateFileLookupModel">create template model of the
        ///     'mySolvarix' folder and set in this object.</param>
        /// <returns></returns>
        public List<string> WriteGlobalToLocal(string pdtName,
            string templateName,
            string destination,
            out TemplateFileLookupModel localTemplateFileLookupModel)
        {
            // Receives each local path the steps below add; the out model is filled alongside it.
            var locatTemplateFiles = new List<string>();

            // Note, can be null
            TemplateFileLookupModel globalTemFileLookupModel =
                ReadGlobalTemplateFileLookupModel(_folderProvider.ConfigFilesDir, templateName);

            // Make new init
            localTemplateFileLookupModel = new TemplateFileLookupModel();

            // The local .tem is a copy of the global list file itself, so the project's .tem holds
            // the same key=value lines.
            string pdtTemfilePath = Path.Combine(destination, pdtName + ".tem");
            // Same long-form name plus .txt that ReadGlobalTemplateFileLookupModel looked for.
            templateName = templateName.GetLongTemplateName() + ".txt";

            string templateFilePath = Path.Combine(_folderProvider.ConfigFilesDir, templateName);

            // CopyFileIfNotExists reports true when the destination already exists, so an existing
            // local file is kept and still recorded; only Name is set here, to the bare project
            // name.
            if (CopyFileIfNotExists(templateFilePath, pdtTemfilePath))
            {
                localTemplateFileLookupModel.Name = pdtName;
                locatTemplateFiles.Add(pdtTemfilePath);
            }

            // Without a valid global model only the .tem copy is attempted, and the local model is
            // marked Unknown.
            if (globalTemFileLookupModel == null)
            {
                localTemplateFileLookupModel.TemplateVersion = TemplateVersion.Unknown;

                return locatTemplateFiles;
            }

            string pdtSymfilePath = Path.Combine(destination, pdtName + ".sdn");
            // Each companion is copied under <pdtName> with the extension the local reader
            // expects, e.g. the global Feature .txt becomes <pdtName>.cod, so
            // ReadLocalTemplateFileLookupModel can find it later.
            if (CopyFileIfNotExists(globalTemFileLookupModel.Symbol, pdtSymfilePath))
            {
                localTemplateFileLookupModel.Symbol = pdtSymfilePath;
                locatTemplateFiles.Add(pdtSymfilePath);
            }

            string pdtGisFilePath = Path.Combine(destination, pdtName + ".xsd");
            if (CopyFileIfNotExists(globalTemFileLookupModel.Gis, pdtGisFilePath))
            {
                localTemplateFileLookupModel.Gis = pdtGisFilePath;
                locatTemplateFiles.Add(pdtGisFilePath);
            }

            string pdtXttFilePath = Path.Combine(destination, pdtName + ".xtt");
            if (CopyFileIfNotExists(globalTemFileLookupModel.Xtt, pdtXttFilePath))
            {
                localTemplateFileLookupModel.Xtt = pdtXttFilePath;
                locatTemplateFiles.Add(pdtXttFilePath);
            }

            string pdtSofFilePath = Path.Combine(destination, pdtName + ".sof");
            if (CopyFileIfNotExists(globalTemFileLookupModel.Sof, pdtSofFilePath))
            {
                localTemplateFileLookupModel.Sof = pdtSofFilePath;
                locatTemplateFiles.Add(pdtSofFilePath);
            }

            string pdtGisDisplayFilePath = Path.Combine(destination, pdtName + ".gdl");
            if (CopyFileIfNotExists(globalTemFileLookupModel.GisDisplay, pdtGisDisplayFilePath))
            {
                localTemplateFileLookupModel.GisDisplay = pdtGisDisplayFilePath;
                locatTemplateFiles.Add(pdtGisDisplayFilePath);
            }

            string pdtRulesFilePath = Path.Combine(destination, pdtName + ".rul");
            if (CopyFileIfNotExists(globalTemFileLookupModel.Rules, pdtRulesFilePath))
            {
                localTemplateFileLookupModel.Rules = pdtRulesFilePath;
                locatTemplateFiles.Add(pdtRulesFilePath);
            }

            string pdtGisSearchFilePath = Path.Combine(destination, pdtName + ".gsl");
            if (CopyFileIfNotExists(globalTemFileLookupModel.GisSearch, pdtGisSearchFilePath))
            {
                localTemplateFileLookupModel.GisSearch = pdtGisSearchFilePath;
                locatTemplateFiles.Add(pdtGisSearchFilePath);
            }

            string pdtFeatureFilePath = Path.Combine(destination, pdtName + ".cod");
            if (CopyFileIfNotExists(globalTemFileLookupModel.Feature, pdtFeatureFilePath))
            {
                localTemplateFileLookupModel.Feature = pdtFeatureFilePath;
                locatTemplateFiles.Add(pdtFeatureFilePath);
            }

            // The local model takes the global version, which is never Unknown at this point
            // because the global reader coerces it, and that version selects the files copied
            // below.
            localTemplateFileLookupModel.TemplateVersion =
                globalTemFileLookupModel.TemplateVersion;

            switch (globalTemFileLookupModel.TemplateVersion)
            {
                // Layer, Point and Line are the V1-only files that ValidateV1Template requires.
                case TemplateVersion.V1:
                    string pdtLayerFilePath = Path.Combine(destination, pdtName + ".lay");
                    if (CopyFileIfNotExists(globalTemFileLookupModel.Layer, pdtLayerFilePath))
                    {
                        localTemplateFileLookupModel.Layer = pdtLayerFilePath;
                        locatTemplateFiles.Add(pdtLayerFilePath);
                    }

                    string pdtPointFilePath = Path.Combine(destination, pdtName + ".ps");
                    if (CopyFileIfNotExists(globalTemFileLookupModel.Point, pdtPointFilePath))
                    {
                        localTemplateFileLookupModel.Point = pdtPointFilePath;
                    }

                    string pdtLineFilePath = Path.Combine(destination, pdtName + ".ls");
                    if (CopyFileIfNotExists(globalTemFileLookupModel.Line, pdtLineFilePath))
                    {
                        localTemplateFileLookupModel.Line = pdtLineFilePath;
                    }

                    break;

                // Only V2 carries the Lsg file, which ValidateV2Template requires.
                case TemplateVersion.V2:
                    string pdtLsgFilePath = Path.Combine(destination, pdtName + ".lsg");
                    if (CopyFileIfNotExists(globalTemFileLookupModel.Lsg, pdtLsgFilePath))
                    {
                        localTemplateFileLookupModel.Lsg = pdtLsgFilePath;
                        locatTemplateFiles.Add(pdtLsgFilePath);
                    }

                    break;
            }

            return locatTemplateFiles;
        }

        public void WriteNewGlobalTemplateFromLocalFile(string rootPath,
            string templateName,
            string newTemplateName,
            string newFeatureName)
        {
            // templateName is a path to an existing list file; if it is empty or missing, the call
            // ends silently.
            if (string.IsNullOrEmpty(templateName) || !File.Exists(templateName))
            {
                return;
            }

            // if new template is in the same folder, don't delete it.
            string tempFilePath = string.Empty;
            string path = Path.GetDirectoryName(templateName);
            // Folders are compared as lowercase text, so two spellings of the same folder count as
            // different and cause a copy, which is placed in rootPath as template.<name>.txt and
            // overwrites any file with that name.
            if (!rootPath.ToLower().Equals(path?.ToLower()))
            {
                tempFilePath = Path.Combine(rootPath,
                    "template." + Path.GetFileNameWithoutExtension(templateName) + ".txt");

                File.Copy(templateName, tempFilePath, true);
            }

            // The name passed is the list file name without extension; the global reader converts
            // it and adds .txt itself.
            TemplateFileLookupModel globalTemFileLookupModel =
                ReadGlobalTemplateFileLookupModel(rootPath,
                    Path.GetFileNameWithoutExtension(templateName));

            if (globalTemFileLookupModel == null)
            {
                return;
            }

            // The new list is always written in the V2 layout, whatever version the source had.
            List<string> template = new List<string>
            {
                $"V={(int)TemplateVersion.V2}"
            };

            // F takes the new feature name instead of the source's, but only when the source had a
            // feature file.
            if (!string.IsNullOrEmpty(globalTemFileLookupModel.Feature))
            {
                template.Add($"F={Path.GetFileNameWithoutExtension(newFeatureName)}");
            }

            if (!string.IsNullOrEmpty(globalTemFileLookupModel.Lsg))
            {
                template.Add($"LSG={Path.GetFileNameWithoutExtension(globalTemFileLookupModel.Lsg)}");
            }

            if (!string.IsNullOrEmpty(globalTemFileLookupModel.Symbol))
            {
                template.Add($"S={Path.GetFileNameWithoutExtension(globalTemFileLookupModel.Symbol)}");
            }

            if (!string.IsNullOrEmpty(globalTemFileLookupModel.Gis))
            {
                template.Add($"G={Path.GetFileNameWithoutExtension(globalTemFileLookupModel.Gis)}");
            }

            if (!string.IsNullOrEmpty(globalTemFileLookupModel.GisDisplay))
            {
                template.Add($"GD={Path.GetFileNameWithoutExtension(globalTemFileLookupModel.GisDisplay)}");
            }

            if (!string.IsNullOrEmpty(globalTemFileLookupModel.GisSearch))
            {
                template.Add(
                    $"GS={Path.GetFileNameWithoutExtension(globalTemFileLookupModel.GisSearch)}");
            }

            if (!string.IsNullOrEmpty(globalTemFileLookupModel.Rules))
            {
                template.Add($"R={Path.GetFileNameWithoutExtension(globalTemFileLookupModel.Rules)}");
            }

            if (!string.IsNullOrEmpty(globalTemFileLookupModel.Sof))
            {
                template.Add($"SOF={Path.GetFileNameWithoutExtension(globalTemFileLookupModel.Sof)}");
            }

            // delete temp file at the end if necessary.
            if (!string.IsNullOrEmpty(tempFilePath) && File.Exists(tempFilePath))
            {
                // Removes only the copy made above; when the source was already in rootPath,
                // tempFilePath stays empty and nothing is deleted.
                File.Delete(tempFilePath);
            }

            // Written last, to newTemplateName as given, which may be any path.
            File.WriteAllLines(newTemplateName, template);
        }

        private bool CopyFileIfNotExists(string sourcePath, string destinationPath)
        {
            // An existing destination counts as success without copying, so this method never
            // overwrites a local file.
            if (File.Exists(destinationPath))
            {
                return true;
            }

            // File.Exists returns false for a null path, so an entry the global model lacks ends
            // here as false.
            if (!File.Exists(sourcePath))
            {
                return false;
            }

            try
            {
                File.Copy(sourcePath, destinationPath, true);
            }
            catch (Exception e)
            {
                // Copy errors are logged at debug level and reported as false instead of being
                // thrown.
                _diagnostics.CommonDiagnostics(e, string.Empty, IDiagnosticsTypes.DiagnosticsLevel.DebugOutput);
                return false;
            }

            // Confirms the copy landed before reporting success.
            if (!File.Exists(destinationPath))
            {
                return false;
            }

            return true;
        }

        public void UpgradeGlobalTemplateLookupModel(string templateName, List<string> newEntries)
        {
            // Unlike the global reader, this uses the short form of the name before adding .txt.
            string folderPath = _folderProvider.ConfigFilesDir;
            templateName = templateName.GetShortTemplateName();

            string templateFilePath = GetTemplateFileIfExists(folderPath, templateName, ".txt");
            List<string> templateLines = File.ReadAllLines(templateFilePath).ToList();

            // Matches the first line whose first character is v or V, with or without a following
            // "=".
            var index = templateLines.FindIndex(s =>
                s.StartsWith("v", StringComparison.InvariantCultureIgnoreCase));

            // With no version line, one is inserted at the top, e.g. ["L=a","S=b"] becomes ["V=<V2
            // number>","L=a","S=b"]; otherwise that line is overwritten in place.
            if (index < 0)
            {
                templateLines.Insert(0, $"V={(int)TemplateVersion.V2}");
            }
            else
            {
                templateLines[index] = $"V={(int)TemplateVersion.V2}";
            }

            // New entries are appended as given, with no check for keys already present; on
            // reading, the first occurrence of a key wins.
            if (newEntries != null)
            {
                templateLines.AddRange(newEntries);
            }

            File.WriteAllLines(templateFilePath, templateLines);
        }

        public void UpgradeLocalTemplateLookupModel(string pdtName,
            string templateName,
            TemplateFileLookupModel localLookupModel)
        {
            // The short name builds every file name below, e.g. abc gives features_abc.txt and
            // symbol_abc.sdn.
            templateName = templateName.GetShortTemplateName();

            // Replaces the shared model. Its entries become bare file names rather than full
            // paths, and only LanguageLocal is carried over from the old local model.
            TemplateFileLookupModel = new TemplateFileLookupModel
            {
                TemplateVersion = TemplateVersion.V2,
                Name = $"template.{templateName}.txt",
                LanguageLocal = localLookupModel.LanguageLocal
            };

            List<string> template = new List<string>
            {
                $"V={(int)TemplateVersion.V2}"
            };

            // Each entry is written only when the old local model had it, so the new .tem lists
            // the same set of entries under the new naming scheme.
            if (!string.IsNullOrEmpty(localLookupModel.Feature))
            {
                TemplateFileLookupModel.Feature = $"features_{templateName}.txt";
                template.Add($"F={Path.GetFileNameWithoutExtension(TemplateFileLookupModel.Feature)}");
            }

            if (!string.IsNullOrEmpty(localLookupModel.Lsg))
            {
                TemplateFileLookupModel.Lsg = $"lsgpl_{templateName}.txt";
                template.Add($"LSG={Path.GetFileNameWithoutExtension(TemplateFileLookupModel.Lsg)}");
            }

            if (!string.IsNullOrEmpty(localLookupModel.Symbol))
            {
                TemplateFileLookupModel.Symbol = $"symbol_{templateName}.sdn";
                template.Add($"S={Path.GetFileNameWithoutExtension(TemplateFileLookupModel.Symbol)}");
            }

            if (!string.IsNullOrEmpty(localLookupModel.Gis))
            {
                TemplateFileLookupModel.Gis = $"gis_{templateName}.xsd";
                template.Add($"G={Path.GetFileNameWithoutExtension(TemplateFileLookupModel.Gis)}");
            }

            if (!string.IsNullOrEmpty(localLookupModel.GisDisplay))
            {
                TemplateFileLookupModel.GisDisplay = $"gislist_{templateName}.txt";
                template.Add($"GD={Path.GetFileNameWithoutExtension(TemplateFileLookupModel.GisDisplay)}");
            }

            if (!string.IsNullOrEmpty(localLookupModel.GisSearch))
            {
                TemplateFileLookupModel.GisSearch = $"gisdef_{templateName}.txt";
                template.Add($"GS={Path.GetFileNameWithoutExtension(TemplateFileLookupModel.GisSearch)}");
            }

            if (!string.IsNullOrEmpty(localLookupModel.Rules))
            {
                TemplateFileLookupModel.Rules = $"rules_{templateName}.txt";
                template.Add($"R={Path.GetFileNameWithoutExtension(TemplateFileLookupModel.Rules)}");
            }

            if (!string.IsNullOrEmpty(localLookupModel.Sof))
            {
                TemplateFileLookupModel.Sof = $"sof_{templateName}.txt";
                template.Add($"SOF={Path.GetFileNameWithoutExtension(TemplateFileLookupModel.Sof)}");
            }

            // Overwrites the project's .tem file in MySolvarixDir, not in the folder the old local
            // model was read from.
            File.WriteAllLines(Path.Combine(_folderProvider.MySolvarixDir, pdtName + ".tem"), template);
        }
    }
}
