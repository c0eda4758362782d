/*
 * Unpacks and repacks a project archive, a .pdt file that bundles a .pdn project, an info file, a
 * thumbnail, GIS schema and data, and template parts. ReadAll extracts the archive into
 * Destination with OneFile.One2Many. It then reads the parts in order: the .pdn first, then info,
 * thumbnail, template, schema and data. It fills ProjectDataContainer and TemplateDataContainer as
 * it goes. WriteAll works the other way: it writes each part from the two containers into
 * Destination and packs them with OneFile.Many2One. CreateNew copies a template into the project,
 * writes a new info file and a new .pdn, and packs them. Every path is built from Destination and
 * PdtName, so both must be set before any of these calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Solvarix.IDiagnostics;
using Brimeto.Solvarix.IFolderProvider;
using Brimeto.Solvarix.Storage.Core.Interface;
using Brimeto.Solvarix.Storage.Core.Model;
using Brimeto.Solvarix.Storage.Core.Model.Gis;
using Brimeto.Solvarix.Storage.Core.Model.Info;
using Brimeto.Solvarix.Storage.Core.Model.PointData;
using Brimeto.Solvarix.Storage.Core.Model.Projection;
using Brimeto.Solvarix.Storage.Core.Model.Wms;
using Brimeto.Solvarix.Storage.Core.Result;
using Brimeto.Solvarix.Storage.Core.Types;
using Brimeto.Solvarix.Storage.Pdt11.DataXmlWorker;
using Brimeto.Solvarix.Storage.Pdt11.InfoXmlWorker;
using Brimeto.Solvarix.Storage.Pdt11.PdnWorker;
using Brimeto.Solvarix.Storage.Pdt11.Types;

namespace Brimeto.Solvarix.Storage.Pdt11
{
	public class PdtFileWorker : IProjectWorker
	{
		/// <summary>
		/// Tag that ValidateProjectDataContainer attaches to its warnings.
		/// </summary>
		private const string DiagnosticsTag = "[PdtFileWorker]";
		private readonly IDiagnostics.IDiagnostics _diagnostics;
		private readonly IFolderProvider.IFolderProvider _folderProvider;

		public bool RequiresRead => true;

		public bool RequiresWrite => true;

		public bool RequiresRecorder => true;

		/// <summary>
		/// Base name without an extension. For example, "Site1" gives "Site1.pdt", "Site1.pdn" and
		/// "Site1_INFO.xml" in Destination.
		/// </summary>
		public string PdtName
		{
			private get;
			set;
		}

		/// <summary>
		/// Folder that holds the archive and receives the loose part files on both read and write.
		/// </summary>
		public string Destination
		{
			private get;
			set;
		}

		public ProjectDataContainer ProjectDataContainer
		{
			get;
			set;
		}

		public TemplateDataContainer TemplateDataContainer
		{
			get;
			set;
		}

		/// <summary>
		/// Set only by ReadAll, and only after the .pdn has passed its checks; until then it stays
		/// null.
		/// </summary>
		public TemplateWorker.TemplateFileWorker TemplateFileWorker
		{
			get;
			private set;
		}

		/// <summary>
		/// This constructor leaves PdtName and Destination null, and Path.Combine throws on a null
		/// argument, so assign both before reading or writing.
		/// </summary>
		public PdtFileWorker(IDiagnostics.IDiagnostics diagnostics, IFolderProvider.IFolderProvider folderProvider)
		{
			_diagnostics = diagnostics;
			_folderProvider = folderProvider;
		}

		public PdtFileWorker(IDiagnostics.IDiagnostics diagnostics, IFolderProvider.IFolderProvider folderProvider, string pdtName, string destination)
		{
			_diagnostics = diagnostics;
			this._folderProvider = folderProvider;
			PdtName = pdtName;
			Destination = destination;
		}

		/// <summary>
		/// Returns the first error it meets. ProjectDataContainer is replaced as soon as the .pdn
		/// passes its checks, so a later template failure still leaves the new container assigned.
		/// </summary>
		public async Task<LoadingError> ReadAll(CancellationToken cancellationToken)
		{
			var oneFile = new OneFile(_diagnostics);
			var pdtPath = System.IO.Path.Combine(Destination, PdtName + ".pdt");
			if (System.IO.File.Exists(pdtPath) == false)
			{
				return LoadingError.noFiles;
			}

			// Passing true also extracts _INFO.xml and .png entries. A null or empty result means
			// the archive gave nothing usable.
			var extractedFileList = oneFile.One2Many(pdtPath, SolvarixConversion.SurveyFileExtensionList(true), Destination, null);
			if (extractedFileList == null || !extractedFileList.Any())
			{
				return LoadingError.noFiles;
			}


			// pdnPath is null if no .pdn was extracted. Any exception from the read is logged and
			// reported as pdnIsMissing.
			var pdnPath = extractedFileList.FirstOrDefault(f => f.EndsWith(".pdn"));
			var pdnFileWorker = new PdnFileWorker(_diagnostics, _folderProvider, pdnPath);
			try
			{
				await pdnFileWorker.ReadAll(false, cancellationToken);
			}
			catch (Exception ex)
			{
				_diagnostics.CommonDiagnostics(ex, ex.Message, IDiagnostics.Types.DiagnosticsLevel.Error);
				return LoadingError.pdnIsMissing;
			}

			// Version limits are checked before the file status, so a .pdn that parsed is still
			// refused if it is newer than CurrentVersion or older than MinimumVersion.
			var pdnVersion = pdnFileWorker.PdnVersion;
			if (pdnVersion > PdnVersion.CurrentVersion) return LoadingError.NewerFormat;
			if (pdnVersion < PdnVersion.MinimumVersion) return LoadingError.OlderFormat;
			// A project whose projection is a SolvarixProjectionPropertyModel is refused rather than
			// loaded.
			if (pdnFileWorker.ProjectDataContainer.ProjectionProperty is SolvarixProjectionPropertyModel) return LoadingError.IsOldSolvarixCRS;
			if (pdnFileWorker.ReadWriteFileStatus == ReadWriteFileStatusType.FileError) return LoadingError.pdnIsMissing;
			if (pdnFileWorker.ReadWriteFileStatus == ReadWriteFileStatusType.DeviceSpecificData) return LoadingError.PocketSurveyNotSupported;
			// Cancellation is checked only here and after the template read, so the steps in
			// between always run to completion.
			if (cancellationToken.IsCancellationRequested) return LoadingError.Cancelled;

			ProjectDataContainer = pdnFileWorker.ProjectDataContainer;

			var infoXmlPath = extractedFileList.FirstOrDefault(f => f.EndsWith("_INFO.xml"));
			var infoXmlFileWorker = new InfoXmlFileWorker(_diagnostics, infoXmlPath);
			ProjectDataContainer.ProjectInfoModel = infoXmlFileWorker.ReadProjectInfoModel();

			// File.Exists returns false for a null path, so an archive without a .png is skipped
			// silently. A failed read is logged, but loading continues without the image.
			var projectImagePath = extractedFileList.FirstOrDefault(f => f.EndsWith(".png"));
			if (File.Exists(projectImagePath))
			{
				try
				{
					ProjectDataContainer.ProjectImageData = File.ReadAllBytes(projectImagePath);
				}
				catch (Exception exception)
				{
					_diagnostics.CommonDiagnostics(exception, "Error reading thumbnail", IDiagnostics.Types.DiagnosticsLevel.Error);
				}
			}


			// The template worker is keyed by the archive's file name without extension and by the
			// template file name stored in the .pdn's survey properties.
			TemplateFileWorker = new TemplateWorker.TemplateFileWorker(_diagnostics, _folderProvider, System.IO.Path.GetFileNameWithoutExtension(pdtPath), ProjectDataContainer.SurveyStaticProperty.FileNameTemplate);

			try
			{
				// Reads the template, then pushes its settings back into SurveyStaticProperty and
				// writes the local lookup. Any exception at any step aborts the load with
				// Template.
				await TemplateFileWorker.ReadAll(new DeserializeDataResult());
				TemplateDataContainer = TemplateFileWorker.TemplateDataContainer;
				TemplateFileWorker.UpdateSurveyStaticProperties(ProjectDataContainer.SurveyStaticProperty);
				TemplateFileWorker.WriteLocalTemplateFileLookupModel(ProjectDataContainer.SurveyStaticProperty);
			}
			catch (Exception exception)
			{
				_diagnostics.CommonDiagnostics(exception, exception.Message, IDiagnostics.Types.DiagnosticsLevel.Error);
				return LoadingError.Template;
			}

			// A template that read without an exception but whose version could not be determined
			// is refused as well.
			if (TemplateFileWorker.TemplateVersion == TemplateVersion.Unknown)
			{
				return LoadingError.Template;
			}

			if (cancellationToken.IsCancellationRequested) return LoadingError.Cancelled;

			// The archive's schema replaces the template's GIS definitions only when it yields at
			// least one definition; otherwise the template's own definitions stay.
			var schemaXmlPath = extractedFileList.FirstOrDefault(f => f.EndsWith("_SCHEMA.xml"));
			if (string.IsNullOrEmpty(schemaXmlPath) == false)
			{
				var templateGisFileWorker = new TemplateWorker.TemplateGisFileWorker(_diagnostics, schemaXmlPath);
				var gisDefinitionModelList = templateGisFileWorker.ReadAllGisModelList();
				if (gisDefinitionModelList.Any())
				{
					TemplateDataContainer.GisDefinitionModelList.Clear();
					TemplateDataContainer.GisDefinitionModelList.AddRange(gisDefinitionModelList);
				}
			}

			var dataXmlPath = extractedFileList.FirstOrDefault(f => f.EndsWith("_DATA.xml"));
			// Data records are parsed against the GIS definitions held by the template worker's
			// container.
			var dataXmlFileWorker = new DataXmlFileWorker(_diagnostics, dataXmlPath, TemplateFileWorker.TemplateDataContainer.GisDefinitionModelList);
			var list = dataXmlFileWorker.ReadGisDataModelList();
			// A null result is skipped. Otherwise the records are appended after any that the .pdn
			// already placed in the list.
			if (list != null)
			{
				ProjectDataContainer.GisDataModelList.AddRange(list);
			}

			// Template data is merged into the project last, after the GIS data has been added.
			ProjectDataContainer.AddTemplateData(TemplateFileWorker.TemplateDataContainer);
			return LoadingError.noError;
		}

		/// <summary>
		/// This overload keeps the loose part files on disk after packing.
		/// </summary>
		public bool WriteAll() => WriteAll(false);

		/// <summary>
		/// With cleanupFiles true, the loose part files are deleted after packing succeeds so only
		/// the .pdt is left.
		/// </summary>
		public bool WriteAll(bool cleanupFiles)
		{
			_diagnostics.SaveProjectDiagnosticsStart(PdtName, "PdtFileWorker.WriteAll()");
			// Fills a missing SurveyStaticProperty or PointData with defaults before anything is
			// written; no other members are checked.
			ValidateProjectDataContainer(ProjectDataContainer);

			var infoXmlPath = System.IO.Path.Combine(Destination, PdtName + "_INFO.xml");
			var infoXmlFileWorker = new InfoXmlFileWorker(_diagnostics, infoXmlPath);
			infoXmlFileWorker.WriteProjectInfoModel(ProjectDataContainer.ProjectInfoModel);

			var pngPath = System.IO.Path.Combine(Destination, PdtName + ".png");
			// Without image bytes no .png is written. Its path stays in the package list, and
			// WriteFilesToPdt drops it when no such file exists.
			if (ProjectDataContainer.ProjectImageData != null)
			{
				File.WriteAllBytes(pngPath, ProjectDataContainer.ProjectImageData);
			}

			var pdnPath = System.IO.Path.Combine(Destination, PdtName + ".pdn");
			// The .pdn is written from the same ProjectDataContainer that the other parts use.
			var pdnFileWorker = new PdnFileWorker(_diagnostics, _folderProvider, pdnPath)
			{
				ProjectDataContainer = ProjectDataContainer
			};
			pdnFileWorker.WriteAll();

			var dataXmlPath = System.IO.Path.Combine(Destination, PdtName + "_DATA.xml");
			var dataXmlFileWorker = new DataXmlFileWorker(_diagnostics, dataXmlPath, TemplateDataContainer.GisDefinitionModelList);
			dataXmlFileWorker.WriteGisDataModelList(ProjectDataContainer.GisDataModelList);

			var schemaXmlPath = System.IO.Path.Combine(Destination, PdtName + "_SCHEMA.xml");
			var templateGisFileWorker = new TemplateWorker.TemplateGisFileWorker(_diagnostics, schemaXmlPath);
			templateGisFileWorker.WriteAll(TemplateDataContainer.GisDefinitionModelList);

			var codPath = System.IO.Path.Combine(Destination, PdtName + ".cod");
			var templateFeatureFileWorker = new TemplateWorker.TemplateFeatureFileWorker(_diagnostics, TemplateDataContainer);
			// Writes the template's feature groups to the .cod part.
			templateFeatureFileWorker.WriteFeatureGroupModelList(codPath, TemplateDataContainer.FeatureGroupModelList, false);

			var lsgPath = System.IO.Path.Combine(Destination, PdtName + ".lsg");
			// The .lsg part holds the template's groups, layers, styles and point and line drawing
			// models.
			new TemplateWorker.TemplateLsgFileWorker(_diagnostics)
			{
				GroupModelList = TemplateDataContainer.GroupModelList,
				LayerModelList = TemplateDataContainer.LayerModelList,
				StyleModelList = TemplateDataContainer.StyleModelList,
				StyleLineDrawModelList = TemplateDataContainer.StyleLineDrawModelList,
				StylePointDrawModelList = TemplateDataContainer.StylePointDrawModelList
			}.WriteAll(lsgPath);

			var xsdPath = System.IO.Path.Combine(Destination, PdtName + ".xsd");
			var templateGisFileXsdWorker = new TemplateWorker.TemplateGisFileWorker(_diagnostics, xsdPath);
			templateGisFileXsdWorker.WriteAll(TemplateDataContainer.GisDefinitionModelList);

			var sdnPath = System.IO.Path.Combine(Destination, PdtName + ".sdn");
			// A separate PdnFileWorker writes the .sdn. Only the template symbols are added to its
			// container before WriteAllSymbols.
			var pdnFileWorkerSdn = new PdnFileWorker(_diagnostics, _folderProvider, sdnPath);
			pdnFileWorkerSdn.ProjectDataContainer.SymbolModelList.AddRange(TemplateDataContainer.SymbolModelList);
			pdnFileWorkerSdn.WriteAllSymbols();

			var temPath = System.IO.Path.Combine(Destination, PdtName + ".tem");
			var templateLookupFileWorker = new TemplateWorker.TemplateLookupFileWorker(_diagnostics, _folderProvider);
			// temPath is not passed to this writer, which receives only PdtName. The .tem is
			// packed only if a file exists at temPath.
			templateLookupFileWorker.WriteLocalTemplateFileLookupModel(PdtName, ProjectDataContainer.SurveyStaticProperty);

			// Paths are handed to Many2One in this order; WriteFilesToPdt first drops any that do
			// not exist.
			var filesToPackage = new List<string> { infoXmlPath, pngPath, pdnPath, dataXmlPath, schemaXmlPath, codPath, lsgPath, xsdPath, sdnPath, temPath };
			var packedOk = WriteFilesToPdt(filesToPackage);

			// Files are deleted only when packing reports success, so a failed pack leaves the
			// loose parts in Destination.
			if (cleanupFiles && packedOk)
			{
				// Cleanup all files, so only Pdt present
				foreach (var pdnFile in filesToPackage.Where(f => !f.EndsWith(".pdt")).ToList())
				{
					File.Delete(pdnFile);
				}
			}

			_diagnostics.SaveProjectDiagnosticsFinish(packedOk, "PdtFileWorker.WriteAll()");
			return packedOk;
		}

		/// <summary>
		/// Copies the named global template into the project, upgrading a V1 template first. Then
		/// it writes an info file stamped with the current time and builds and writes a new .pdn
		/// with the local template merged in. Finally it packs every written path. The packing
		/// result is only logged, not returned.
		/// </summary>
		public async Task CreateNew(string templateName, string comments, string tags, string mapSource, string system, string zone, string datum, string geoid, double areaReductionHeight, AreaHeightReductionType areaHeightReductionType, bool useBrimetoGeodeticLibrary, byte[] brimetoGeodeticLibrarySettings, ProjectionReductionType projectionReductionType, string pointNumberId)
		{
			_diagnostics.SaveProjectDiagnosticsStart(PdtName, "PdtFileWorker.CreateNew()");

			var files = new List<string>();

			var templateLookupFileWorker = new TemplateWorker.TemplateLookupFileWorker(_diagnostics, _folderProvider);
			var templateFileWorker = new TemplateWorker.TemplateFileWorker(_diagnostics, _folderProvider, PdtName, templateName);
			// WriteGlobalToLocal returns the paths it copied, which join the package list. It also
			// gives back the lookup model used for the version test.
			files.AddRange(templateLookupFileWorker.WriteGlobalToLocal(PdtName, templateName, _folderProvider.MySolvarixDir, out var templateFileLookupModel));
			if (templateFileLookupModel.TemplateVersion == TemplateVersion.V1)
			{
				templateFileWorker.UpgradeLocalTemplate(PdtName, templateFileLookupModel);
				templateLookupFileWorker.UpgradeLocalTemplateLookupModel(PdtName, templateName, templateFileLookupModel);
				// After a V1 upgrade the .lsg named in the lookup model is added to the package as
				// well.
				files.Add(templateFileLookupModel.Lsg);
			}
			else
			{
				templateLookupFileWorker.UpgradeLocalTemplateLookupModel(PdtName, templateName, templateFileLookupModel);
			}

			var infoXmlPath = System.IO.Path.Combine(Destination, PdtName + "_INFO.xml");
			var infoXmlFileWorker = new InfoXmlFileWorker(_diagnostics, infoXmlPath);
			infoXmlFileWorker.WriteProjectInfoModel(new ProjectInfoModel
			{
				CreationDate = DateTimeOffset.Now,
				LastModified = DateTimeOffset.Now,
				Description = comments,
				Tags = tags
			});
			files.Add(infoXmlPath);

			var pdnPath = System.IO.Path.Combine(Destination, PdtName + ".pdn");
			var pdnFileWorker = new PdnFileWorker(_diagnostics, _folderProvider, pdnPath)
			{
				ProjectDataContainer = CreateProjectDataForNew(
					CreateSurveyStaticPropertyModel(templateLookupFileWorker.TemplateFileLookupModel, areaReductionHeight, areaHeightReductionType),
					mapSource,
					system,
					zone,
					datum,
					geoid,
					brimetoGeodeticLibrarySettings,
					projectionReductionType,
					pointNumberId)
			};

			// Copy to new PDN
			var localTemplateFileWorker = new TemplateWorker.TemplateFileWorker(_diagnostics, _folderProvider, PdtName, templateName);
			// Reads the now-local template so its data can be merged into the new .pdn before that
			// file is written.
			await localTemplateFileWorker.ReadAll(new DeserializeDataResult());
			pdnFileWorker.ProjectDataContainer.AddTemplateData(localTemplateFileWorker.TemplateDataContainer);
			pdnFileWorker.WriteAll();
			files.Add(pdnPath);

			var packedOk = WriteFilesToPdt(files);
			_diagnostics.SaveProjectDiagnosticsFinish(packedOk, "PdtFileWorker.CreateNew()");
		}

		/// <summary>
		/// Builds a new project with empty map, WMS box, survey identity and RTCM models. The
		/// projection is always built as a geodetic-library model, as true is passed for
		/// useBrimetoGeodeticLibrary.
		/// </summary>
		public ProjectDataContainer CreateProjectDataForNew(SurveyStaticPropertyModel surveyStaticPropertyModel, string mapSource, string system, string zone, string datum, string geoid, byte[] brimetoGeodeticLibrarySettings, ProjectionReductionType projectionReductionType, string pointNumberId)
		{
			// The map background, a WMS box with two default corners, and empty identity and RTCM
			// models give later code non-null members to fill.
			return new ProjectDataContainer
			{
				SurveyStaticProperty = surveyStaticPropertyModel,
				ProjectionProperty = CreateProjectionPropertyModel(system, zone, datum, geoid, true, brimetoGeodeticLibrarySettings, projectionReductionType),
				PointData = CreatePointDataModel(pointNumberId),
				MapBackground = new MapBackgroundModel(),
				Wms = new WmsModel
				{
					Box = new RectangleBoxModel
					{
						MaximumCoordinateModel = new CoordinateModel(),
						MinimumCoordinateModel = new CoordinateModel()
					},
					Source = mapSource
				},
				SurveyIdentification = new SurveyIdentificationModel(),
				RtcmOnlineTransformation = new RtcmOnlineTransformationModel()
			};
		}

		/// <summary>
		/// Defaults use PdtName, giving for example "Site1.cod", "Site1.lsg", "Site1.sdn" and
		/// "Site1.tem". These match the names WriteAll builds for the same parts.
		/// </summary>
		private void ValidateProjectDataContainer(ProjectDataContainer projectDataContainer)
		{
			if (projectDataContainer.SurveyStaticProperty == null)
			{
				_diagnostics.CommonDiagnostics(DiagnosticsTag, "ProjectDataContainer.SurveyStaticProperty not assigned.", IDiagnostics.Types.DiagnosticsLevel.Warning);
				projectDataContainer.SurveyStaticProperty = new SurveyStaticPropertyModel
				{
					FileNameCodes = PdtName + ".cod",
					FilenameLsgpl = PdtName + ".lsg",
					FileNameSymbol = PdtName + ".sdn",
					FileNameTemplate = PdtName + ".tem"
				};
			}

			if (projectDataContainer.PointData == null)
			{
				_diagnostics.CommonDiagnostics(DiagnosticsTag, "ProjectDataContainer.PointData not assigned.", IDiagnostics.Types.DiagnosticsLevel.Warning);
				// A null point number id is stored as IdString.
				projectDataContainer.PointData = CreatePointDataModel(null);
			}
		}

		private SurveyStaticPropertyModel CreateSurveyStaticPropertyModel(TemplateWorker.TemplateFileLookupModel templateFileLookupModel, double areaReductionHeight, AreaHeightReductionType areaHeightReductionType)
		{
			// Without a lookup model, only the area reduction height and its type are set.
			if (templateFileLookupModel == null) return new SurveyStaticPropertyModel { AvgProjectionHeight = areaReductionHeight, AreaHeightReductionType = areaHeightReductionType };
			// Each lookup path is cut to its file name, so a path whose last part is "Site1.cod"
			// stores "Site1.cod".
			return new SurveyStaticPropertyModel
			{
				FileNameTemplate = Path.GetFileName(templateFileLookupModel.Name),
				FileNameCodes = Path.GetFileName(templateFileLookupModel.Feature),
				FileNameSchema = Path.GetFileName(templateFileLookupModel.Gis),
				FileNameSofCodes = Path.GetFileName(templateFileLookupModel.Sof),
				FileNameValidTests = Path.GetFileName(templateFileLookupModel.Rules),
				LocalLanguage = templateFileLookupModel.LanguageLocal,
				FileNameSymbol = Path.GetFileName(templateFileLookupModel.Symbol),
				FileNameGisDisplay = Path.GetFileName(templateFileLookupModel.GisDisplay),
				FilenameGisSearch = Path.GetFileName(templateFileLookupModel.GisSearch),
				FileNameLayer = Path.GetFileName(templateFileLookupModel.Layer),
				FileNamePointStyles = Path.GetFileName(templateFileLookupModel.Point),
				FileNameLineStyles = Path.GetFileName(templateFileLookupModel.Line),
				FilenameLsgpl = Path.GetFileName(templateFileLookupModel.Lsg),
				AvgProjectionHeight = areaReductionHeight,
				AreaHeightReductionType = areaHeightReductionType
			};
		}

		public static PointDataModel CreatePointDataModel(string pointNumberId)
		{
			// New point data uses auto-detected number format, an empty record list, unit text
			// size, no rotation and a zeroed 256-byte annotation buffer, with all hide and explode
			// flags off.
			return new PointDataModel
			{
				Version = 0,
				PointDataFormat = new PointDataFormatModel
				{
					Format = PtnoFormat.FORMAT_AUTODET,
					PointDataRecordModelList = new List<PointDataRecordModel>()
				},
				TextHeight = 1.0,
				TextWidth = 1.0,
				TextRotation = 0.0,
				AnnotationData = new byte[256],
				TextSpecification = CreateTextSpecification(),
				Hide = false,
				Explode = false,
				Spacer = false,
				WinHide = false,
				Id = 0,
				IdString = pointNumberId,
				ObsoleteData = new List<Tuple<long, long, string, string>>(),
			};
		}

		private static Core.Model.Styles.TextSpecification CreateTextSpecification()
		{
			// Default text specification: single-point mode at unit height and zero angle, with
			// near and far alignment.
			return new Core.Model.Styles.TextSpecification
			{
				FontName = "Areal",
				Alignment = StringAlignment.Near,
				LineAlignment = StringAlignment.Far,
				Angle = 0.0,
				DataVersion = 1,
				Height = 1.0,
				Mode = TextMode.singlepoint
			};
		}

		/// <param name="tribleGeodeticLibrarySettings">pass null is useBrimetoGeodeticLibrary is false</param>
		private ProjectionPropertyModel CreateProjectionPropertyModel(string system, string zone, string datum, string geoid, bool useBrimetoGeodeticLibrary, byte[] tribleGeodeticLibrarySettings, ProjectionReductionType projectionReductionType)
		{
			// When the flag is false this returns null, which leaves the container without a
			// projection.
			if (useBrimetoGeodeticLibrary)
			{
				return new TglProjectionPropertyModel
				{
					ProjectionReductionType = projectionReductionType,
					BaseDistanceUnitType = DistUnitType.METRES,
					TglDistanceUnitType = DistUnitType.METRES,
					SystemSelected = system,
					ZoneSelected = zone,
					DatumSelected = datum,
					GeoidSelected = geoid,
					BrimetoSettings = tribleGeodeticLibrarySettings
				};
			}

			return null;
		}

		private bool WriteFilesToPdt(List<string> files)
		{
			// Null or empty paths and paths with no file are dropped first, so callers can list
			// optional parts freely.
			files = files.Where(f => !string.IsNullOrEmpty(f)).Where(File.Exists).ToList();
			var pdtPath = System.IO.Path.Combine(Destination, PdtName + ".pdt");
			var oneFile = new OneFile(_diagnostics);
			// The archive is always written to Destination with PdtName plus ".pdt", and only the
			// result's SavedOk flag is returned.
			var many2OneResult = oneFile.Many2One(pdtPath, files, false);
			return many2OneResult.SavedOk;
		}

		/// <summary>
		/// Rewrites only the loose _DATA.xml without repacking the archive. Each stage is logged as
		/// a status record, and any exception is logged with its full text and turned into false.
		/// </summary>
		public bool WriteGisRecordModelList(List<GisRecordModel> gisRecordModelList)
		{
			_diagnostics.SaveProjectDiagnostics(new Dictionary<string, string>
			{
				{ "FileType", "_DATA.xml" },
				{ "Action", "writing data" },
				{ "Status", "preparing" }
			});

			try
			{
				var dataXmlPath = System.IO.Path.Combine(Destination, PdtName + "_DATA.xml");
				// No GIS definition list is passed to the writer here.
				var dataXmlFileWorker = new DataXmlFileWorker(_diagnostics, dataXmlPath, null);

				_diagnostics.SaveProjectDiagnostics(new Dictionary<string, string>
				{
					{ "FileType", "_DATA.xml" },
					{ "Action", "writing data" },
					{ "Status", "running" }
				});
				dataXmlFileWorker.WriteGisDataModelList(gisRecordModelList);
				_diagnostics.SaveProjectDiagnostics(new Dictionary<string, string>
				{
					{ "FileType", "_DATA.xml" },
					{ "Action", "writing data" },
					{ "Status", "finished" }
				});
				return true;
			}
			catch (Exception exception)
			{
				_diagnostics.SaveProjectDiagnostics(new Dictionary<string, string>
				{
					{ "FileType", "_DATA.xml" },
					{ "Action", "writing data" },
					{ "Status", "failed" },
					{ "Exception", exception.ToString() }
				});
				return false;
			}
		}
	}
}
