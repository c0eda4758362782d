/*
 * Loads, saves and converts a project's template, a set of part files listed by a lookup model.
 * ReadAll looks for a local lookup keyed by the project name, falls back to a global one keyed by
 * the template name, and copies and upgrades a V1 global template into local files. It then reads
 * each listed part into the inherited TemplateDataContainer and records a status per part in the
 * result. ReadAll stores the lookup model in a field, and RestoreFeatureGroupModelList,
 * WriteGisSchema, SaveFeatureGroupModelList and UpdateSurveyStaticProperties read it, so they stop
 * early or report failure if ReadAll has not found a model. WriteAll, AutoCreateTemplate and
 * WriteLocalTemplateFileLookupModel produce template files and lookups from other data.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Solvarix.IDiagnostics;
using Brimeto.Solvarix.IFolderProvider;
using Brimeto.Solvarix.Storage.Core.Base;
using Brimeto.Solvarix.Storage.Core.Helper;
using Brimeto.Solvarix.Storage.Core.Model;
using Brimeto.Solvarix.Storage.Core.Result;
using Brimeto.Solvarix.Storage.Core.Types;
using Brimeto.Solvarix.Storage.Pdt11.PdnWorker;
using Brimeto.Solvarix.Storage.Pdt11.Types;

namespace Brimeto.Solvarix.Storage.Pdt11.TemplateWorker
{
    public class TemplateFileWorker : TemplateWorkerBase
    {
        /// <summary>
        /// Prefix for diagnostics messages from SaveFeatureGroupModelList, UpgradeLocalTemplate and
        /// Merge.
        /// </summary>
        private const string DiagnosticsTag = "[TemplateFileWorker]";

        private readonly IDiagnostics.IDiagnostics _diagnostics;
        private readonly IFolderProvider.IFolderProvider _folderProvider;

        /// <summary>
        /// Null until ReadAll finds a lookup, and stays null if none is found. It holds the path of
        /// each template part, and SaveFeatureGroupModelList and UpgradeLocalTemplate change its
        /// Feature path in place.
        /// </summary>
        private TemplateFileLookupModel _templateFileLookupModel;

        private string TemplateName { get; }
        private string ProjectName { get; }

        /// <summary>
        /// The two services are stored before the name check and are not checked for null. Only the
        /// two names are validated.
        /// </summary>
        public TemplateFileWorker(IDiagnostics.IDiagnostics diagnostics, IFolderProvider.IFolderProvider folderProvider, string projectName, string templateName)
        {
            _diagnostics = diagnostics;
            _folderProvider = folderProvider;

            // Both names are required: ProjectName selects the local lookup and TemplateName the
            // global one, so an empty value of either throws.
            if (string.IsNullOrEmpty(templateName) || string.IsNullOrEmpty(projectName))
            {
                throw new ArgumentException("templateName or projectName needs to be set");
            }

            ProjectName = projectName;
            TemplateName = templateName;
        }

        /// <summary>
        /// Fills the passed result and returns the same instance. The TemplateDefinition status
        /// comes from the lookup search, each part's status comes from its reader, and the Lsg
        /// status comes from the container contents after merging. Readers append to the container,
        /// so calling this twice on one instance duplicates list entries.
        /// </summary>
        public override async Task<DeserializeDataResult> ReadAll(DeserializeDataResult deserializeDataResult)
        {
            // Awaiting an already completed task continues synchronously, and nothing later is
            // awaited, so the whole read runs on the caller's thread before the returned task
            // completes.
            await Task.Delay(0);

            var templateLookupFileWorker = new TemplateLookupFileWorker(_diagnostics, _folderProvider);
            // A project-specific local lookup in MySolvarixDir takes precedence over any global
            // template.
            _templateFileLookupModel = templateLookupFileWorker.ReadLocalTemplateFileLookupModel(_folderProvider.MySolvarixDir, ProjectName);

            if (_templateFileLookupModel == null)
            {
                // Falls back to the shared template in ConfigFilesDir, found by template name.
                _templateFileLookupModel = templateLookupFileWorker.ReadGlobalTemplateFileLookupModel(_folderProvider.ConfigFilesDir, TemplateName);

                // A null model compares unequal to V1 and skips this block. A global model of any
                // other version is used directly from its global location without a local copy.
                if (_templateFileLookupModel?.TemplateVersion == TemplateVersion.V1)
                {
                    // Replaces the field with the model describing the new local copy, which is
                    // the model upgraded next.
                    templateLookupFileWorker.WriteGlobalToLocal(ProjectName, TemplateName, _folderProvider.MySolvarixDir, out _templateFileLookupModel);

                    // UpgradeLocalTemplate changes the model's Feature path, LanguageLocal and
                    // version in memory. The next call persists that model, and the read after it
                    // reloads what is stored on disk.
                    UpgradeLocalTemplate(ProjectName, _templateFileLookupModel);

                    templateLookupFileWorker.UpgradeLocalTemplateLookupModel(ProjectName, TemplateName, _templateFileLookupModel);
                    // If this reload returns null, the checks below treat it like a missing
                    // template.
                    _templateFileLookupModel = templateLookupFileWorker.ReadLocalTemplateFileLookupModel(_folderProvider.MySolvarixDir, ProjectName);
                }
            }

            // Error means no lookup was found. NoFile means a lookup was found but the file at its
            // Name path does not exist, and the part reads still go ahead in that case.
            if (_templateFileLookupModel == null)
            {
                deserializeDataResult.TemplateDefinition = FileReadStatusType.Error;
            }
            else if (File.Exists(_templateFileLookupModel.Name))
            {
                deserializeDataResult.TemplateDefinition = FileReadStatusType.Success;
            }
            else
            {
                deserializeDataResult.TemplateDefinition = FileReadStatusType.NoFile;
            }

            // With no lookup, the result keeps only the TemplateDefinition status, and the other
            // statuses stay as the caller passed them.
            if (_templateFileLookupModel == null)
            {
                _diagnostics.CommonDiagnostics("TemplateFileWorker.ReadAll:", "not able to find a valid template for project:" + ProjectName + ", template:" + TemplateName);
                return deserializeDataResult;
            }

            TemplateVersion = _templateFileLookupModel.TemplateVersion;

            // Order matters: ReadGisTreeStore works on the GIS definition list that
            // ReadGisDefinition has just filled. The other readers are independent of each other.
            deserializeDataResult.Symbols = ReadSymbols();
            deserializeDataResult.GisDefinition = ReadGisDefinition();
            deserializeDataResult.GisTreeDefinition = ReadGisTreeStore();
            deserializeDataResult.GisDisplayDefinition = ReadGisDisplay();
            deserializeDataResult.Rules = ReadRules();
            deserializeDataResult.GisSearch = ReadGisSearch();

            // A single worker collects the results of the V1 layer, point and line files and the
            // Lsg file. Any combination of them may be listed, and each one present is read into
            // the same worker.
            var templateLsgFileWorker = new TemplateLsgFileWorker(_diagnostics);

            // The V1 layer file is read together with the Feature path of the lookup.
            if (!string.IsNullOrEmpty(_templateFileLookupModel.Layer))
            {
                templateLsgFileWorker.ReadAllLayerV1(_templateFileLookupModel.Layer, _templateFileLookupModel.Feature);
            }

            if (!string.IsNullOrEmpty(_templateFileLookupModel.Point))
            {
                templateLsgFileWorker.ReadAllPointStylesV1(_templateFileLookupModel.Point);
            }

            if (!string.IsNullOrEmpty(_templateFileLookupModel.Line))
            {
                templateLsgFileWorker.ReadAllLineStylesV1(_templateFileLookupModel.Line);
            }

            if (!string.IsNullOrEmpty(_templateFileLookupModel.Lsg))
            {
                templateLsgFileWorker.ReadAll(_templateFileLookupModel.Lsg);
            }

            // The worker's lists may be null when nothing was read, so each one is appended only
            // if present.
            if (templateLsgFileWorker.GroupModelList != null)
            {
                TemplateDataContainer.GroupModelList.AddRange(templateLsgFileWorker.GroupModelList);
            }

            if (templateLsgFileWorker.LayerModelList != null)
            {
                TemplateDataContainer.LayerModelList.AddRange(templateLsgFileWorker.LayerModelList);
            }

            if (templateLsgFileWorker.StyleModelList != null)
            {
                TemplateDataContainer.StyleModelList.AddRange(templateLsgFileWorker.StyleModelList);
            }

            // The result reflects the container after appending, so entries already present before
            // this call also count. If the lookup lists no layer or style source at all, the
            // status is Error rather than NoFile.
            if (TemplateDataContainer.LayerModelList.Any() && TemplateDataContainer.StyleModelList.Any())
            {
                deserializeDataResult.Lsg = FileReadStatusType.Success;
            }
            else
            {
                deserializeDataResult.Lsg = FileReadStatusType.Error;
            }

            // The draw-style lists are appended after the Lsg status is chosen and have no effect
            // on it.
            if (templateLsgFileWorker.StylePointDrawModelList != null)
            {
                TemplateDataContainer.StylePointDrawModelList.AddRange(templateLsgFileWorker.StylePointDrawModelList);
            }

            if (templateLsgFileWorker.StyleLineDrawModelList != null)
            {
                TemplateDataContainer.StyleLineDrawModelList.AddRange(templateLsgFileWorker.StyleLineDrawModelList);
            }

            // Features are read last. The feature worker receives the whole container, which by
            // now also holds the merged style and layer lists.
            deserializeDataResult.Feature = ReadFeature();

            return deserializeDataResult;
        }

        /// <summary>
        /// Writes the given container, not this instance's own, as separate files named after the
        /// templateName argument in workingDirectory, then writes a global lookup that lists them.
        /// If asked, it packs them into one archive.
        /// </summary>
        public void WriteAll(string workingDirectory, string templateName, string fileType, TemplateDataContainer templateDataContainer, bool cleanupFiles)
        {
            // For example, templateName "abc" gives "features_abc.txt". The other parts follow the
            // same prefix-plus-name pattern.
            var featureFileName = "features_" + templateName + ".txt";
            var featureFilePath = Path.Combine(workingDirectory, featureFileName);

            var featureWorker = new TemplateFeatureFileWorker(_diagnostics, templateDataContainer);
            featureWorker.WriteFeatureGroupModelList(featureFilePath, templateDataContainer.FeatureGroupModelList, false);

            var lsgFileName = "lsgpl_" + templateName + ".txt";
            var lsgFilePath = Path.Combine(workingDirectory, lsgFileName);

            var lsgWorker = new TemplateLsgFileWorker(_diagnostics)
            {
                GroupModelList = templateDataContainer.GroupModelList,
                LayerModelList = templateDataContainer.LayerModelList,
                StyleModelList = templateDataContainer.StyleModelList,
                StyleLineDrawModelList = templateDataContainer.StyleLineDrawModelList,
                StylePointDrawModelList = templateDataContainer.StylePointDrawModelList
            };

            lsgWorker.WriteAll(lsgFilePath);

            var gisFileName = "gis_" + templateName + ".xsd";
            var gisFilePath = Path.Combine(workingDirectory, gisFileName);

            var gisWorker = new TemplateGisFileWorker(_diagnostics, gisFilePath);
            gisWorker.WriteAll(templateDataContainer.GisDefinitionModelList);

            var symbolFileName = "symbol_" + templateName + ".sdn";
            var symbolFilePath = Path.Combine(workingDirectory, symbolFileName);

            var symbolWorker = new PdnFileWorker(_diagnostics, _folderProvider, symbolFilePath);
            // The symbols are appended to a fresh PDN worker's container so that its symbol writer
            // can save them.
            symbolWorker.ProjectDataContainer.SymbolModelList.AddRange(templateDataContainer.SymbolModelList);
            symbolWorker.WriteAllSymbols();

            var gisDisplayFileName = "gislist_" + templateName + ".txt";
            var gisDisplayFilePath = Path.Combine(workingDirectory, gisDisplayFileName);

            var gisDisplayWorker = new TemplateGisDisplayFileWorker(gisDisplayFilePath);

            var rulesFileName = "rules_" + templateName + ".txt";
            var rulesFilePath = Path.Combine(workingDirectory, rulesFileName);

            var rulesWorker = new TemplateRulesFileWorker();

            var gisSearchFileName = "gisdef_" + templateName + ".txt";
            var gisSearchFilePath = Path.Combine(workingDirectory, gisSearchFileName);

            var sofFileName = "sof_" + templateName + ".txt";
            var sofFilePath = Path.Combine(workingDirectory, sofFileName);

            // For "abc" this is "template.abc.txt", the lookup file itself.
            var templateFileName = "template." + templateName + ".txt";
            var templateFilePath = Path.Combine(workingDirectory, templateFileName);

            var templateLookupWorker = new TemplateLookupFileWorker(_diagnostics, _folderProvider);
            // Only the GIS, feature, symbol and LSG paths written above are recorded, after the
            // lookup's own path, and the remaining five path arguments are empty strings.
            templateLookupWorker.WriteGlobalTemplateFileLookupModel(templateFilePath, gisFilePath, featureFilePath, symbolFilePath, lsgFilePath, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);

            // Without cleanup, or without a file type, the individual files stay as written and no
            // archive is made.
            if (!cleanupFiles)
            {
                return;
            }

            if (string.IsNullOrEmpty(fileType))
            {
                return;
            }

            // The archive holds five files: the four part files and the lookup that lists them.
            var files = new List<string> { featureFilePath, lsgFilePath, gisFilePath, symbolFilePath, templateFilePath };

            // A type given as "ptz" is normalised to ".ptz".
            if (!fileType.StartsWith("."))
            {
                fileType = "." + fileType;
            }

            // For example, template "abc" with type "ptz" gives "template.abc.txt.ptz" in
            // workingDirectory.
            var templateDataFilePath = Path.Combine(workingDirectory, templateFileName + fileType);

            // string.Equals compares ordinally and case-sensitively, so ".PTZ" or any other type
            // reaches the exception. By then every part file and the lookup have already been
            // written.
            if (string.Equals(fileType, ".ptz"))
            {
                GZipContainer.CompressFileList(_diagnostics, files.ToArray(), templateDataFilePath);
            }
            else if (string.Equals(fileType, ".tzp"))
            {
                ZipContainer.CompressFileListZip(_diagnostics, files.ToArray(), templateDataFilePath);
            }
            else
            {
                throw new NotImplementedException("Saving files of Type \"" + fileType + "\" is currently not supported.");
            }
        }

        /// <summary>
        /// The feature list is cleared unconditionally, so with no lookup or no Feature path it
        /// ends up empty. Unlike ReadFeature, this does not check that the file exists before
        /// reading.
        /// </summary>
        public override void RestoreFeatureGroupModelList()
        {
            TemplateDataContainer.FeatureGroupModelList.Clear();

            var featureWorker = new TemplateFeatureFileWorker(_diagnostics, TemplateDataContainer);
            if (_templateFileLookupModel != null && !string.IsNullOrEmpty(_templateFileLookupModel.Feature))
            {
                TemplateDataContainer.FeatureGroupModelList.AddRange(featureWorker.ReadFeatureGroupModelList(_templateFileLookupModel.Feature));
            }
        }

        /// <summary>
        /// Every reader returns NoFile when there is no lookup, the path is empty, or the file is
        /// missing. It returns Error when the worker yields null or throws, logging the exception
        /// in the latter case, and Success after appending the data to the container.
        /// </summary>
        private FileReadStatusType ReadSymbols()
        {
            if (_templateFileLookupModel == null || string.IsNullOrEmpty(_templateFileLookupModel.Symbol) || !File.Exists(_templateFileLookupModel.Symbol))
            {
                return FileReadStatusType.NoFile;
            }

            try
            {
                var pdnWorker = new PdnFileWorker(_diagnostics, _folderProvider, _templateFileLookupModel.Symbol);
                pdnWorker.ReadAllSymbols();
                var baseModelData = pdnWorker.ProjectDataContainer.SymbolModelList;
                if (baseModelData == null)
                {
                    return FileReadStatusType.Error;
                }
                TemplateDataContainer.SymbolModelList.AddRange(baseModelData);
                return FileReadStatusType.Success;
            }
            catch (Exception ex)
            {
                _diagnostics.CommonDiagnostics(ex, "Error loading symbols");
            }
            return FileReadStatusType.Error;
        }

        /// <summary>
        /// Same status rules as ReadSymbols, and the schema models are appended to
        /// GisDefinitionModelList.
        /// </summary>
        private FileReadStatusType ReadGisDefinition()
        {
            if (_templateFileLookupModel == null || string.IsNullOrEmpty(_templateFileLookupModel.Gis) || !File.Exists(_templateFileLookupModel.Gis))
            {
                return FileReadStatusType.NoFile;
            }

            try
            {
                var gisWorker = new TemplateGisFileWorker(_diagnostics, _templateFileLookupModel.Gis);
                var gisModelList = gisWorker.ReadAllGisModelList();
                if (gisModelList == null)
                {
                    return FileReadStatusType.Error;
                }

                TemplateDataContainer.GisDefinitionModelList.AddRange(gisModelList);

                return FileReadStatusType.Success;
            }
            catch (Exception ex)
            {
                _diagnostics.CommonDiagnostics(ex, "Error loading gisSchema");
            }
            return FileReadStatusType.Error;
        }

        /// <summary>
        /// Writes the in-memory GIS definitions back to the lookup's Gis path and returns true only
        /// if the write completes. The "preparing" entry is logged even when there is no lookup or
        /// path and the method returns false. Failures are logged with the exception text instead
        /// of being thrown.
        /// </summary>
        public override bool WriteGisSchema()
        {
            _diagnostics.SaveProjectDiagnostics(new Dictionary<string, string> { { "FileType", "_SCHEMA.xml" }, { "Action", "writing data" }, { "Status", "preparing" } });
            if (_templateFileLookupModel == null || string.IsNullOrEmpty(_templateFileLookupModel.Gis))
            {
                return false;
            }

            try
            {
                var gisWorker = new TemplateGisFileWorker(_diagnostics, _templateFileLookupModel.Gis);

                _diagnostics.SaveProjectDiagnostics(new Dictionary<string, string> { { "FileType", "_SCHEMA.xml" }, { "Action", "writing data" }, { "Status", "running" } });
                gisWorker.WriteAll(TemplateDataContainer.GisDefinitionModelList);
                _diagnostics.SaveProjectDiagnostics(new Dictionary<string, string> { { "FileType", "_SCHEMA.xml" }, { "Action", "writing data" }, { "Status", "finished" } });

                return true;
            }
            catch (Exception ex)
            {
                _diagnostics.SaveProjectDiagnostics(new Dictionary<string, string> { { "FileType", "_SCHEMA.xml" }, { "Action", "writing data" }, { "Status", "failed" }, { "Exception", ex.ToString() } });
                return false;
            }
        }

        /// <summary>
        /// Returns NoFile under the same conditions as the other readers, but any run that does not
        /// throw counts as Success, because the result is not checked.
        /// </summary>
        private FileReadStatusType ReadGisTreeStore()
        {
            if (_templateFileLookupModel == null || string.IsNullOrEmpty(_templateFileLookupModel.Xtt) || !File.Exists(_templateFileLookupModel.Xtt))
            {
                return FileReadStatusType.NoFile;
            }

            // The container's list is copied into a local variable and passed by ref. If the
            // worker assigns a new list to the ref, only this local changes, and changes reach the
            // container only if the worker changes the existing list in place.
            var gisDefinitionList = TemplateDataContainer.GisDefinitionModelList;

            try
            {
                var gisWorker = new TemplateXttFileWorker(_diagnostics);
                gisWorker.ReadAll(_templateFileLookupModel.Xtt, ref gisDefinitionList);

                return FileReadStatusType.Success;
            }
            catch (Exception ex)
            {
                _diagnostics.CommonDiagnostics(ex, "Error reading gisTreeStore");
            }
            return FileReadStatusType.Error;
        }

        /// <summary>
        /// Same status rules as ReadSymbols. The display models are appended to
        /// GisDisplayModelList.
        /// </summary>
        private FileReadStatusType ReadGisDisplay()
        {
            if (_templateFileLookupModel == null || string.IsNullOrEmpty(_templateFileLookupModel.GisDisplay) || !File.Exists(_templateFileLookupModel.GisDisplay))
            {
                return FileReadStatusType.NoFile;
            }

            try
            {
                var gisDefinitionWorker = new TemplateGisDisplayFileWorker(_templateFileLookupModel.GisDisplay);
                var modelList = gisDefinitionWorker.ReadAllGisDisplayModelList();
                if (modelList == null)
                {
                    return FileReadStatusType.Error;
                }
                TemplateDataContainer.GisDisplayModelList.AddRange(modelList);

                return FileReadStatusType.Success;
            }
            catch (Exception ex)
            {
                _diagnostics.CommonDiagnostics(ex, "Error reading gisDefinition");
            }
            return FileReadStatusType.Error;
        }

        /// <summary>
        /// Same status rules, but a rules model whose RuleDataModelList is null also counts as
        /// Error. On success the container's RulesModel is replaced, not appended to.
        /// </summary>
        private FileReadStatusType ReadRules()
        {
            if (_templateFileLookupModel == null || string.IsNullOrEmpty(_templateFileLookupModel.Rules) || !File.Exists(_templateFileLookupModel.Rules))
            {
                return FileReadStatusType.NoFile;
            }

            try
            {
                var rulesWorker = new TemplateRulesFileWorker();
                var rulesModel = rulesWorker.ReadRuleModelList(_templateFileLookupModel.Rules);
                if (rulesModel?.RuleDataModelList == null)
                {
                    return FileReadStatusType.Error;
                }
                TemplateDataContainer.RulesModel = rulesModel;
                return FileReadStatusType.Success;
            }
            catch (Exception ex)
            {
                _diagnostics.CommonDiagnostics(ex, "Error reading rules");
            }
            return FileReadStatusType.Error;
        }

        /// <summary>
        /// Same status rules as ReadSymbols. The search definitions are appended to
        /// GisSearchDefinitionModelList.
        /// </summary>
        private FileReadStatusType ReadGisSearch()
        {
            if (_templateFileLookupModel == null || string.IsNullOrEmpty(_templateFileLookupModel.GisSearch) || !File.Exists(_templateFileLookupModel.GisSearch))
            {
                return FileReadStatusType.NoFile;
            }

            try
            {
                var gisSearchWorker = new TemplateSearchFileWorker();
                var gisSearch = gisSearchWorker.ReadAll(_templateFileLookupModel.GisSearch);

                if (gisSearch == null)
                {
                    return FileReadStatusType.Error;
                }

                TemplateDataContainer.GisSearchDefinitionModelList.AddRange(gisSearch);
                return FileReadStatusType.Success;
            }
            catch (Exception ex)
            {
                _diagnostics.CommonDiagnostics(ex, "Error reading gis search");
            }

            return FileReadStatusType.Error;
        }

        /// <summary>
        /// Same status rules as ReadSymbols. Features are appended, and only
        /// RestoreFeatureGroupModelList clears the list before reading.
        /// </summary>
        private FileReadStatusType ReadFeature()
        {
            if (_templateFileLookupModel == null || string.IsNullOrEmpty(_templateFileLookupModel.Feature) || !File.Exists(_templateFileLookupModel.Feature))
            {
                return FileReadStatusType.NoFile;
            }

            try
            {
                var featureWorker = new TemplateFeatureFileWorker(_diagnostics, TemplateDataContainer);
                var featureList = featureWorker.ReadFeatureGroupModelList(_templateFileLookupModel.Feature);
                if (featureList == null)
                {
                    return FileReadStatusType.Error;
                }
                TemplateDataContainer.FeatureGroupModelList.AddRange(featureList);

                return FileReadStatusType.Success;
            }
            catch (Exception ex)
            {
                _diagnostics.CommonDiagnostics(ex, "Error reading features");
            }
            return FileReadStatusType.Error;
        }

        /// <summary>
        /// Without newName, writes the feature list to the current Feature path. With newName and a
        /// loaded lookup, it moves the local feature file to "&lt;ProjectName&gt;.cod" in the same
        /// directory. It also writes a new global feature file and lookup in ConfigFilesDir, and
        /// returns Exists instead if either global file is already there.
        /// </summary>
        public override ProcessFeatureSaveResult SaveFeatureGroupModelList(string newName = null)
        {
            var doUpdateTemplateModel = false;
            var newLocalLookupFilePath = string.Empty;
            var newLocalFeatureFilePath = string.Empty;

            if (_templateFileLookupModel != null && !string.IsNullOrEmpty(newName))
            {
                doUpdateTemplateModel = true;

                // A bare file name gives an empty directory and a null Feature path gives null,
                // and both end in SaveError below.
                var directoryPath = Path.GetDirectoryName(_templateFileLookupModel.Feature);

                if (string.IsNullOrEmpty(directoryPath) || !Directory.Exists(directoryPath))
                {
                    _diagnostics.CommonDiagnostics(DiagnosticsTag, $"Trying to save Feature file, but directory does not exist: {directoryPath}");
                    return ProcessFeatureSaveResult.SaveError;
                }

                var newPath = Path.Combine(directoryPath, ProjectName + ".cod");

                // The delete and the Feature reassignment happen before the Exists check below. A
                // return of Exists therefore still leaves any old "<ProjectName>.cod" removed and
                // the model pointing at the new path.
                if (File.Exists(newPath))
                {
                    File.Delete(newPath);
                }

                _templateFileLookupModel.Feature = newPath;

                var basePath = _folderProvider.ConfigFilesDir;
                var longName = newName.GetLongTemplateName();
                // The global lookup uses the long form of newName plus ".txt", and the global
                // feature file is "features_<newName>.txt".
                newLocalLookupFilePath = Path.Combine(basePath, longName + ".txt");
                newLocalFeatureFilePath = Path.Combine(basePath, "features_" + newName + ".txt");
                if (File.Exists(newLocalLookupFilePath) || File.Exists(newLocalFeatureFilePath))
                {
                    return ProcessFeatureSaveResult.Exists;
                }
            }

            // Also covers calls without newName: the feature list can only be written if a lookup
            // with a Feature path is loaded.
            if (_templateFileLookupModel == null || string.IsNullOrEmpty(_templateFileLookupModel.Feature))
            {
                return ProcessFeatureSaveResult.SaveError;
            }

            //we got the path
            var featureWorker = new TemplateFeatureFileWorker(_diagnostics, TemplateDataContainer);
            // The local feature file is written first, using the possibly updated Feature path.
            featureWorker.WriteFeatureGroupModelList(_templateFileLookupModel.Feature, TemplateDataContainer.FeatureGroupModelList, false);

            if (doUpdateTemplateModel)
            {
                if (string.IsNullOrEmpty(newLocalLookupFilePath) || string.IsNullOrEmpty(newLocalFeatureFilePath))
                {
                    return ProcessFeatureSaveResult.SaveError;
                }

                // Writes a second copy of the same feature list to the new global file.
                featureWorker.WriteFeatureGroupModelList(newLocalFeatureFilePath, TemplateDataContainer.FeatureGroupModelList, false);

                var templateLookupWorker = new TemplateLookupFileWorker(_diagnostics, _folderProvider);
                // The new global lookup is built from the current lookup file, given by the
                // model's Name, and the two new global paths.
                templateLookupWorker.WriteNewGlobalTemplateFromLocalFile(_folderProvider.ConfigFilesDir, _templateFileLookupModel.Name, newLocalLookupFilePath, newLocalFeatureFilePath);
            }

            return ProcessFeatureSaveResult.OK;
        }

        /// <summary>
        /// The model must not be null, because it is dereferenced at once. Only V1 models change;
        /// any other version is left alone. The model's fields are updated in memory but not saved
        /// here, and ReadAll persists them afterwards.
        /// </summary>
        public void UpgradeLocalTemplate(string projectName, TemplateFileLookupModel templateFileLookupModel)
        {
            if (templateFileLookupModel.TemplateVersion == TemplateVersion.V1)
            {
                _diagnostics.CommonDiagnostics(DiagnosticsTag, "Upgrading template from Version 1");
                // The LSG file produced from the V1 layer and style files is "<projectName>.lsg"
                // in MySolvarixDir.
                var lsgName = projectName + ".lsg";
                var lsgFullpath = Path.Combine(_folderProvider.MySolvarixDir, lsgName);

                //this has to happen first
                var templateLsgFileWorker = new TemplateLsgFileWorker(_diagnostics);
                templateLsgFileWorker.UpgradeToLsgTemplate(templateFileLookupModel, lsgFullpath);

                // Replace is case-sensitive and changes every occurrence in the full path,
                // directories included. For example, "/t/codes_x.txt" becomes "/t/features_x.txt".
                var newFeaturePath = templateFileLookupModel.Feature.Replace("codes", "features");

                var tempDataContainer = new TemplateDataContainer();
                tempDataContainer.StyleModelList.AddRange(templateLsgFileWorker.StyleModelList);
                var templateFeatureFileWorker = new TemplateFeatureFileWorker(_diagnostics, tempDataContainer);
                templateFeatureFileWorker.UpgradeToFeatureV3(templateFileLookupModel.Feature, newFeaturePath);
                templateFileLookupModel.Feature = newFeaturePath;

                var templateGisFileWorker = new TemplateGisFileWorker(_diagnostics, templateFileLookupModel.Gis);
                templateGisFileWorker.UpgradeGisTemplate();
                // The local language is taken from what the GIS upgrade found, and only then is
                // the model marked as V2.
                templateFileLookupModel.LanguageLocal = templateGisFileWorker.LanguageLocal;
                templateFileLookupModel.TemplateVersion = TemplateVersion.V2;
            }
        }

        /// <summary>
        /// Builds a V2 local template from the project's own files in MySolvarixDir, using the
        /// .xsd, .cod, .sdn and .lsg files named after the project. It creates only the parts that
        /// are missing, keeps existing ones, and writes the local lookup last, which ReadAll will
        /// then find first.
        /// </summary>
        public async Task AutoCreateTemplate(string projectName)
        {
            var localPath = _folderProvider.MySolvarixDir;

            var templateLookupFileWorker = new TemplateLookupFileWorker(_diagnostics, _folderProvider)
            {
                TemplateFileLookupModel = new TemplateFileLookupModel
                {
                    TemplateVersion = TemplateVersion.V2,
                    Gis = Path.Combine(localPath, projectName + ".xsd"),
                    Feature = Path.Combine(localPath, projectName + ".cod"),
                    Symbol = Path.Combine(localPath, projectName + ".sdn"),
                    Lsg = Path.Combine(localPath, projectName + ".lsg")
                }
            };

            if (!File.Exists(templateLookupFileWorker.TemplateFileLookupModel.Gis))
            {
                // A missing .xsd is converted from the project's "<projectName>_SCHEMA.xml" file.
                var oldGis = Path.Combine(localPath, projectName + "_SCHEMA.xml");
                var oldGisWorker = new TemplateGisFileWorker(_diagnostics, oldGis);
                var gisModelList = oldGisWorker.ReadAllGisModelList();

                var newGisWorker = new TemplateGisFileWorker(_diagnostics, templateLookupFileWorker.TemplateFileLookupModel.Gis);
                newGisWorker.WriteAll(gisModelList);
            }

            if (!File.Exists(templateLookupFileWorker.TemplateFileLookupModel.Feature))
            {
                // A missing feature file is created empty, and Dispose releases the handle that
                // File.Create returns.
                File.Create(templateLookupFileWorker.TemplateFileLookupModel.Feature).Dispose();
            }

            var pdnPath = Path.Combine(localPath, projectName + ".pdn");
            var pdnFileWorker = new PdnFileWorker(_diagnostics, _folderProvider, pdnPath);
            // The project's .pdn file is read every time, even if the symbol and LSG files already
            // exist. Passing the default token means the read cannot be cancelled.
            await pdnFileWorker.ReadAll(true, default(CancellationToken));

            if (!File.Exists(templateLookupFileWorker.TemplateFileLookupModel.Symbol))
            {
                // Only the symbol list from the project data goes into the new symbol file.
                var pdcSav = new ProjectDataContainer { SymbolModelList = pdnFileWorker.ProjectDataContainer.SymbolModelList };
                var symWorker = new PdnFileWorker(_diagnostics, _folderProvider, templateLookupFileWorker.TemplateFileLookupModel.Symbol) { ProjectDataContainer = pdcSav };
                symWorker.WriteAllSymbols();
            }

            if (!File.Exists(templateLookupFileWorker.TemplateFileLookupModel.Lsg))
            {
                var lsgPlWorker = new TemplateLsgFileWorker(_diagnostics);
                lsgPlWorker.ReadAllLineStylesV1(Path.Combine(_folderProvider.ConfigFilesDir, "linestyles.txt"));
                lsgPlWorker.ReadAllPointStylesV1(Path.Combine(_folderProvider.ConfigFilesDir, "linestyles.txt"));
                // Assigning these three lists after the style reads replaces any group, layer or
                // style list those reads filled. The draw-style lists they produced stay in the
                // worker and are written too.
                lsgPlWorker.GroupModelList = pdnFileWorker.ProjectDataContainer.GroupModelList;
                lsgPlWorker.LayerModelList = pdnFileWorker.ProjectDataContainer.LayerModelList;
                lsgPlWorker.StyleModelList = pdnFileWorker.ProjectDataContainer.StyleModelList;
                lsgPlWorker.WriteAll(templateLookupFileWorker.TemplateFileLookupModel.Lsg);
            }

            // The local lookup is written under projectName, which is the key ReadAll searches
            // first.
            templateLookupFileWorker.WriteLocalTemplateFileLookupModel(projectName);
        }

        /// <summary>
        /// Takes over the other worker's template version and merges its container into this one's.
        /// This worker's lookup model and names are not changed. A null argument is logged and
        /// ignored.
        /// </summary>
        public void Merge(TemplateFileWorker value)
        {
            if (value == null)
            {
                _diagnostics.CommonDiagnostics(DiagnosticsTag, "Merge not possible with null value!");
                return;
            }

            TemplateVersion = value.TemplateVersion;
            TemplateDataContainer.Merge(value.TemplateDataContainer);
        }

        /// <summary>
        /// Sets the survey file name only for each part that the loaded lookup lists, and leaves
        /// the properties of unlisted parts as they were. The names use the same prefixes as
        /// WriteAll but with the short template name, so if the short name is "abc" and Feature is
        /// set, FileNameCodes becomes "features_abc.txt".
        /// </summary>
        public void UpdateSurveyStaticProperties(SurveyStaticPropertyModel surveyStaticProperty)
        {
            if (_templateFileLookupModel == null)
            {
                _diagnostics.CommonDiagnostics(nameof(UpdateSurveyStaticProperties), "Template is not assigned");
                return;
            }

            var shortTemplate = TemplateName.GetShortTemplateName();

            if (!string.IsNullOrEmpty(_templateFileLookupModel.Feature))
            {
                surveyStaticProperty.FileNameCodes = "features_" + shortTemplate + ".txt";
            }

            if (!string.IsNullOrEmpty(_templateFileLookupModel.Lsg))
            {
                surveyStaticProperty.FilenameLsgpl = "lsgpl_" + shortTemplate + ".txt";
            }

            if (!string.IsNullOrEmpty(_templateFileLookupModel.Symbol))
            {
                surveyStaticProperty.FileNameSymbol = "symbol_" + shortTemplate + ".sdn";
            }

            if (!string.IsNullOrEmpty(_templateFileLookupModel.Gis))
            {
                surveyStaticProperty.FileNameSchema = "gis_" + shortTemplate + ".xsd";
            }

            if (!string.IsNullOrEmpty(_templateFileLookupModel.GisDisplay))
            {
                surveyStaticProperty.FileNameGisDisplay = "gislist_" + shortTemplate + ".txt";
            }

            if (!string.IsNullOrEmpty(_templateFileLookupModel.GisSearch))
            {
                surveyStaticProperty.FilenameGisSearch = "gisdef_" + shortTemplate + ".txt";
            }

            if (!string.IsNullOrEmpty(_templateFileLookupModel.Rules))
            {
                surveyStaticProperty.FileNameValidTests = "rules_" + shortTemplate + ".txt";
            }

            if (!string.IsNullOrEmpty(_templateFileLookupModel.Sof))
            {
                surveyStaticProperty.FileNameSofCodes = "sof_" + shortTemplate + ".txt";
            }
        }

        /// <summary>
        /// Builds a V2 lookup directly from the survey file names, with no directory added here,
        /// and writes it as the local lookup for ProjectName. It also covers the GisDisplay,
        /// GisSearch, Rules and Sof parts that WriteAll leaves empty, and passes through whatever
        /// values the survey holds, including empty ones.
        /// </summary>
        public void WriteLocalTemplateFileLookupModel(SurveyStaticPropertyModel surveyStaticProperty)
        {
            var templateFileLookupModel = new TemplateFileLookupModel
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

            var templateLookupFileWorker = new TemplateLookupFileWorker(_diagnostics, _folderProvider)
            {
                TemplateFileLookupModel = templateFileLookupModel
            };

            templateLookupFileWorker.WriteLocalTemplateFileLookupModel(ProjectName);
        }
    }
}
