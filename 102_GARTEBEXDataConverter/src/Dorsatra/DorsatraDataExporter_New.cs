/*
 * Gathers project entities into per-category serial lists (CAD, road alignments, SIMA points,
 * surfaces, point clouds), plus image and common-file entries, and grows one bounding extent per
 * category as each entity is added. Callers test an entity with an IsTarget... method, record it
 * with the matching Add... method, set the options, then call Export. Export writes each non-empty
 * category to a temporary file with its own exporter, drops any category whose file did not
 * appear, and passes the rest, with images and common files, to a DorsatraDataWriter. It deletes
 * the temporary files in a finally block.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.DiskIO;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Sdk.UserInterfaces.ControlService;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Compression;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Corridor;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data;
using Brimeto.Vce.Data.DWG;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.LandXML;
using Brimeto.Vce.Data.Sxf;
using Brimeto.Vce.DataExporterBase;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Gem;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.ExternalObject;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Interfaces.PointCloudIntegration;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using System;
using Brimeto.Vce.Data.Import;
using GARTEBEX.Data.Converter.Sima;
using System.Collections;
using Brimeto.Sde;

namespace GARTEBEX.Data.Converter.Dorsatra
{
	public partial class DorsatraDataExporter
	{
		/// <summary>
		/// Callback type that receives a percentage; a value is stored through the write-only
		/// Progress property.
		/// </summary>
		public delegate void SetProgress(int percent);

		private DorsatraDataExporter.SetProgress progress;

		/// <summary>
		/// Source of every Concordance lookup during both collection and export.
		/// </summary>
		private readonly Project project;

		/// <summary>
		/// Handed to each JapanModelLandXmlExporter; only the first constructor assigns it.
		/// </summary>
		private readonly IMessageBoxService msgSvc;

		/// <summary>
		/// Destination folder given to DorsatraDataWriter; stays empty unless the second
		/// constructor supplies it.
		/// </summary>
		private readonly string folderPath = string.Empty;

		/// <summary>
		/// Layer numbers accepted by IsTargetCadEntity; repeated layers in the input collapse to
		/// one entry.
		/// </summary>
		private readonly HashSet<uint> targetLayerHash;

		/// <summary>
		/// Serials appended by AddCadEntity in call order; adding the same entity twice keeps both
		/// entries.
		/// </summary>
		private readonly List<uint> targetCadSerialList;

		private readonly List<uint> targetRoadSerialList;

		private readonly List<uint> targetSIMASerialList;

		private readonly List<uint> targetSurfaceSerialList;

		private readonly List<uint> targetPointCloudSerialList;

		/// <summary>
		/// Image entries passed to the writer unchanged; their boundary points also feed
		/// ImageExtents.
		/// </summary>
		private readonly List<ExportImageData> targetImageDataList;

		private readonly List<ExportCommonFileData> targetCommonFileList;

		/// <summary>
		/// Each extent starts as new Limits3D(false) and only ever grows through ExpandToPoint or
		/// ExpandToLimits in the Retrieve... methods.
		/// </summary>
		private Limits3D cadExtents;

		private Limits3D roadExtents;

		private Limits3D pointExtents;

		private Limits3D surfaceExtents;

		private Limits3D pointCloudExtents;

		/// <summary>
		/// Copied to the writer just before the files are added.
		/// </summary>
		private string productVersion;

		private string dataDescription;

		/// <summary>
		/// When true, road collection and LandXML road export also take in the existing ground
		/// surface of the corridor linked to each profile view.
		/// </summary>
		private bool exportExistingGround;

		/// <summary>
		/// Passed to the LandXML road settings as CrossSectionStationInterval; both constructors
		/// start it at 12.0.
		/// </summary>
		private double crossSectionStationInterval;

		/// <summary>
		/// When true, Export writes one LAS file per point cloud region, named after the region;
		/// otherwise it writes a single unnamed file for all regions.
		/// </summary>
		private bool outputIndividualPointCloud;

		/// <summary>
		/// Temporary-file prefixes; CAD, SIMA and point cloud share a prefix and differ only in
		/// extension.
		/// </summary>
		private const string CadFilePrefix = "tws";

		private const string CadFileExtension = ".dwg";

		private const string RoadFilePrefix = "twsr";

		private const string RoadFileExtension = ".xml";

		private const string SimaFilePrefix = "tws";

		private const string SimaFileExtension = ".sim";

		private const string SurfaceFilePrefix = "twss";

		private const string SurfaceFileExtension = ".xml";

		private const string PointCloudFilePrefix = "tws";

		private const string PointCloudFileExtension = ".las";

		/// <summary>
		/// Sets the default extents, strings and interval, stores the project and message service,
		/// and fills the layer set.
		/// </summary>
		public DorsatraDataExporter(Project project, uint[] targetLayers, IMessageBoxService messageBoxService)
		{
			this.cadExtents = new Limits3D(false);
			this.roadExtents = new Limits3D(false);
			this.pointExtents = new Limits3D(false);
			this.surfaceExtents = new Limits3D(false);
			this.pointCloudExtents = new Limits3D(false);
			this.productVersion = string.Empty;
			this.dataDescription = string.Empty;
			this.crossSectionStationInterval = 12.0;
			this.project = project;
			this.msgSvc = messageBoxService;
			this.targetLayerHash = new HashSet<uint>();
			this.SetTargetLayers(targetLayers);
		}

		/// <summary>
		/// Sets the same defaults, creates empty target lists and stores the output folder before
		/// filling the layer set.
		/// </summary>
		public DorsatraDataExporter(Project project, string folderPath, ICollectionOfEntities collEntity, uint[] targetLayers)
		{
			this.cadExtents = new Limits3D(false);
			this.roadExtents = new Limits3D(false);
			this.pointExtents = new Limits3D(false);
			this.surfaceExtents = new Limits3D(false);
			this.pointCloudExtents = new Limits3D(false);
			this.productVersion = string.Empty;
			this.dataDescription = string.Empty;
			this.crossSectionStationInterval = 12.0;
			this.project = project;
			this.targetLayerHash = new HashSet<uint>();
			this.targetCadSerialList = new List<uint>();
			this.targetRoadSerialList = new List<uint>();
			this.targetSIMASerialList = new List<uint>();
			this.targetSurfaceSerialList = new List<uint>();
			this.targetPointCloudSerialList = new List<uint>();
			this.targetImageDataList = new List<ExportImageData>();
			this.targetCommonFileList = new List<ExportCommonFileData>();
			this.folderPath = folderPath;
			this.SetTargetLayers(targetLayers);
		}

		/// <summary>
		/// Write-only; the stored delegate is kept in the progress field.
		/// </summary>
		public DorsatraDataExporter.SetProgress Progress
		{
			set
			{
				this.progress = value;
			}
		}

		public Project Project
		{
			get
			{
				return this.project;
			}
		}

		public Limits3D CadExtents
		{
			get
			{
				return this.cadExtents;
			}
		}

		public Limits3D RoadExtents
		{
			get
			{
				return this.roadExtents;
			}
		}

		public Limits3D PointExtents
		{
			get
			{
				return this.pointExtents;
			}
		}

		public Limits3D SurfaceExtents
		{
			get
			{
				return this.surfaceExtents;
			}
		}

		public Limits3D PointCloudExtents
		{
			get
			{
				return this.pointCloudExtents;
			}
		}

		/// <summary>
		/// Recomputed on every read by growing a fresh limit over every boundary point of every
		/// image entry; with no images the untouched Limits3D(false) is returned.
		/// </summary>
		public Limits3D ImageExtents
		{
			get
			{
				Limits3D result = new Limits3D(false);
				foreach (ExportImageData exportImageData in this.targetImageDataList)
				{
					foreach (Point3D pos in exportImageData.BoundaryPoints)
					{
						result.ExpandToPoint(pos);
					}
				}
				return result;
			}
		}

		public string ProductVersion
		{
			get
			{
				return this.productVersion;
			}
			set
			{
				this.productVersion = value;
			}
		}

		public string DataDescription
		{
			get
			{
				return this.dataDescription;
			}
			set
			{
				this.dataDescription = value;
			}
		}

		public bool ExportExistingGround
		{
			get
			{
				return this.exportExistingGround;
			}
			set
			{
				this.exportExistingGround = value;
			}
		}

		public double CrossSectionStationInterval
		{
			get
			{
				return this.crossSectionStationInterval;
			}
			set
			{
				this.crossSectionStationInterval = value;
			}
		}

		public bool OutputIndividualPointCloud
		{
			get
			{
				return this.outputIndividualPointCloud;
			}
			set
			{
				this.outputIndividualPointCloud = value;
			}
		}

		/// <summary>
		/// Grows cadExtents from one entity by trying types in a fixed order, where the first match
		/// handles the entity and returns. Foreign-CAD points and block references are moved
		/// through UCSTransform before use, while coordinate points use their anchor point as is.
		/// </summary>
		private void RetrieveCadEntityInformation(ISnapIn snapIn)
		{
			Brimeto.Vce.ForeignCad.Point cadPoint = snapIn as Brimeto.Vce.ForeignCad.Point;
			if (cadPoint != null)
			{
				Point3D position = cadPoint.Point0;
				((ViewEntityWithExtrusion)cadPoint).UCSTransform(ref position);
				this.cadExtents.ExpandToPoint(position);
				return;
			}
			BlockReference blockReference = snapIn as BlockReference;
			if (blockReference != null)
			{
				Point3D position = blockReference.Position;
				((LinearEntity)blockReference).UCSTransform(ref position);
				this.cadExtents.ExpandToPoint(position);
				return;
			}
			Brimeto.Vce.Coordinates.Point point = snapIn as Brimeto.Vce.Coordinates.Point;
			if (point != null)
			{
				this.cadExtents.ExpandToPoint(point.AnchorPoint);
				return;
			}
			Text text = snapIn as Text;
			if (text != null)
			{
				// Text extents come from its intersection polysegs rather than an insertion point,
				// so the whole glyph area is covered.
				foreach (PolySeg polySeg in text.GetIntersectionPolysegs())
				{
					if (((ViewEntityWithExtrusion)text).ExtrusionValid())
					{
						// The clone is given the world matrix built from the text normal, so the
						// polyseg owned by the text keeps its own transform.
						PolySeg polySeg2 = (PolySeg)polySeg.Clone();
						polySeg2.OCSToWorld = LinearEntity.MakeTransformMatrix(((ViewEntityWithExtrusion)text).Normal);
						PolySeg worldPolySeg = polySeg2.ToWorld();
						// Minmax is recomputed after ToWorld so BoundingBox reflects world
						// coordinates before it is merged.
						worldPolySeg.UpdateMinmax(true);
						this.cadExtents.ExpandToLimits(worldPolySeg.BoundingBox);
					}
					else
					{
						this.cadExtents.ExpandToLimits(polySeg.BoundingBox);
					}
				}
				return;
			}
			MText mtext = snapIn as MText;
			if (mtext != null)
			{
				foreach (Point3D position in mtext.GetTextBoxBounds())
				{
					this.cadExtents.ExpandToPoint(position);
				}
				return;
			}
			IPolyseg polyseg = snapIn as IPolyseg;
			if (polyseg != null)
			{
				// Curves are linearized with the project's proximity tolerances and maximum
				// segment length, so the bounding box is taken from short straight pieces that
				// follow arcs.
				PolySeg polySeg3 = polyseg.ComputePolySeg();
				if (polySeg3 != null)
				{
					IModel3DCompSettings model3DCompSettings = Brimeto.Vce.Gem.Model3DCompSettings.ProvideSettingsObject(this.project);
					polySeg3 = polySeg3.Linearize(model3DCompSettings.HorzProximityTolerance, model3DCompSettings.VertProximityTolerance, model3DCompSettings.MaximumSegmentLength, null, false);
					// Only polysegs that carry an OCS matrix need moving to world space; the rest
					// are already in world coordinates.
					if (polySeg3.OCSToWorld != null)
					{
						polySeg3 = polySeg3.ToWorld();
						polySeg3.UpdateMinmax(true);
					}
					this.cadExtents.ExpandToLimits(polySeg3.BoundingBox);
					// If ComputePolySeg returns null, the entity adds nothing, and the
					// quick-contour branch is not tried for it.
					return;
				}
			}
			else
			{
				Model3DQuickContours model3DQuickContours = snapIn as Model3DQuickContours;
				if (model3DQuickContours != null)
				{
					// Quick contours contribute the full limits of their underlying surface, not
					// the contour lines; a missing surface adds nothing.
					IModel3D surface = model3DQuickContours.Surface;
					if (surface != null)
					{
						Point3D minPoint;
						Point3D maxPoint;
						surface.GetLimits(out minPoint, out maxPoint);
						this.cadExtents.ExpandToPoint(minPoint);
						this.cadExtents.ExpandToPoint(maxPoint);
					}
				}
			}
		}

		/// <summary>
		/// Grows roadExtents only for profile views: first from the linearized alignment geometry,
		/// then, when exportExistingGround is set, from the limits of the ground surface of the
		/// corridor found by GetProfileSerialNumber.
		/// </summary>
		private void RetrieveRoadEntityInformation(ISnapIn snapIn)
		{
			ProfileView profileView = snapIn as ProfileView;
			if (profileView != null)
			{
				// Settings and lookups use the project hosting the view, which may differ from the
				// exporter's project.
				Project project = (Project)profileView.HostingProject;
				PolySeg polySeg = profileView.ComputePolySeg();
				if (polySeg != null)
				{
					IModel3DCompSettings model3DCompSettings = Brimeto.Vce.Gem.Model3DCompSettings.ProvideSettingsObject(project);
					polySeg = polySeg.Linearize(model3DCompSettings.HorzProximityTolerance, model3DCompSettings.VertProximityTolerance, model3DCompSettings.MaximumSegmentLength, null, false);
					this.roadExtents.ExpandToLimits(polySeg.BoundingBox);
				}
				if (this.exportExistingGround)
				{
					uint corridorSerialNumber = DorsatraDataExporter.GetProfileSerialNumber(project, profileView.SerialNumber);
					if (corridorSerialNumber != 0U)
					{
						// Any missing link, whether no corridor, no corridor object or no Model3D
						// for its ground serial, leaves the extent as the alignment alone.
						Corridor corridor = project.Concordance.Lookup(corridorSerialNumber) as Corridor;
						Brimeto.Vce.Gem.Model3D model3D = (corridor != null) ? (project.Concordance.Lookup(corridor.ExistingGroundSerialNumber) as Brimeto.Vce.Gem.Model3D) : null;
						if (model3D != null)
						{
							Point3D point;
							Point3D point2;
							model3D.GetLimits(out point, out point2);
							this.roadExtents.ExpandToPoint(point);
							this.roadExtents.ExpandToPoint(point2);
						}
					}
				}
			}
		}

		/// <summary>
		/// SIMA extents use the point's Position, whereas CAD extents for the same type use
		/// AnchorPoint.
		/// </summary>
		private void RetrieveSimaEntityInformation(ISnapIn snapIn)
		{
			Brimeto.Vce.Coordinates.Point point = snapIn as Brimeto.Vce.Coordinates.Point;
			if (point != null)
			{
				Point3D point3D = point.Position;
				this.pointExtents.ExpandToPoint(ref point3D);
			}
		}

		/// <summary>
		/// Surface extents grow to the model's own min and max corners.
		/// </summary>
		private void RetrieveSurfaceEntityInformation(ISnapIn snapIn)
		{
			Brimeto.Vce.Gem.Model3D model3D = snapIn as Brimeto.Vce.Gem.Model3D;
			if (model3D != null)
			{
				Point3D pos;
				Point3D pos2;
				model3D.GetLimits(out pos, out pos2);
				this.surfaceExtents.ExpandToPoint(pos);
				this.surfaceExtents.ExpandToPoint(pos2);
			}
		}

		/// <summary>
		/// Rect3D stores an origin plus sizes, so the far corner is origin plus size on each axis;
		/// for example X = 10 and SizeX = 5 give a maximum X of 15.
		/// </summary>
		private void RetrievePointCloudEntityInformation(ISnapIn snapIn)
		{
			IPointCloudRegion pointCloudRegion = snapIn as IPointCloudRegion;
			if (pointCloudRegion != null)
			{
				Cloud cloud = new Cloud(pointCloudRegion.Integration.Provide<CloudId>());
				System.Windows.Media.Media3D.Rect3D boundingBox = cloud.BoundingBox;
				Point3D pos = new Point3D(boundingBox.X, boundingBox.Y, boundingBox.Z);
				this.pointCloudExtents.ExpandToPoint(pos);
				Point3D pos2 = new Point3D(boundingBox.X + boundingBox.SizeX, boundingBox.Y + boundingBox.SizeY, boundingBox.Z + boundingBox.SizeZ);
				this.pointCloudExtents.ExpandToPoint(pos2);
			}
		}

		/// <summary>
		/// Lazily maps serials to entities in the given order and skips serials the Concordance
		/// cannot resolve; each enumeration repeats every lookup.
		/// </summary>
		private static IEnumerable<ISnapIn> FindDesiredEntity(Project currentProject, IEnumerable<uint> serialCollection)
		{
			foreach (uint serial in serialCollection)
			{
				ISnapIn snapIn = currentProject.Concordance.Lookup(serial);
				if (snapIn != null)
				{
					yield return snapIn;
				}
			}
			yield break;
		}

		/// <summary>
		/// Scans the world view for the first corridor whose horizontal alignment serial equals the
		/// given serial and returns that corridor's serial, or 0 when none matches. Callers pass a
		/// profile view serial and treat 0 as no corridor.
		/// </summary>
		private static uint GetProfileSerialNumber(Project currentProject, uint aligSerial)
		{
			foreach (ISnapIn concordanceObject in ((WorldView)currentProject.GetMemberContainer(MandatoryContainers.WorldView)))
			{
				Corridor corridor = concordanceObject as Corridor;
				if (corridor != null && corridor.HorizontalAlignmentSerialNumber == aligSerial)
				{
					return corridor.SerialNumber;
				}
			}
			return 0U;
		}

		/// <summary>
		/// Adds to the existing set rather than replacing it.
		/// </summary>
		private void SetTargetLayers(uint[] targetLayers)
		{
			foreach (uint num in targetLayers)
			{
				this.targetLayerHash.Add(num);
			}
		}

		/// <summary>
		/// Writes the selected entities as an R2004 DWG in meters with six decimals, with no layer
		/// prefix or postfix, and without exploding blocks, converting points or writing 2D
		/// linework. Success is judged only by whether the target file exists afterwards.
		/// </summary>
		private bool DwgExport(Project currentProject, string targetPath, IEnumerable<uint> exportTargetSerialCollection)
		{
			DwgExporter dwgExporter = new DwgExporter();
			DwgExporter.DwgExportSettings dwgExportSettings = new DwgExporter.DwgExportSettings();
			dwgExportSettings.FileName = targetPath;
			dwgExportSettings.ExportUnit = LinearType.Meter;
			dwgExportSettings.LayerPrefix = string.Empty;
			dwgExportSettings.LayerPostfix = string.Empty;
			dwgExportSettings.DecimalPrecision = DWGDecimalPrecisionEnum.Six;
			dwgExportSettings.ExplodeBlock = false;
			dwgExportSettings.ConvertPoint = false;
			dwgExportSettings.Export2DLinework = false;
			dwgExportSettings.Version = DwgWriter.DwgVersions.R2004;
			dwgExporter.Settings = dwgExportSettings;
			dwgExporter.Export(currentProject, DorsatraDataExporter.FindDesiredEntity(currentProject, exportTargetSerialCollection), targetPath, true);
			return File.Exists(targetPath);
		}

		/// <summary>
		/// Builds LandXML road input from the profile views among the serials and writes it to
		/// targetPath. It returns false without writing when the exporter's license check fails,
		/// and otherwise reports whether the file now exists.
		/// </summary>
		private bool LandXmlExport(Project currentProject, string targetPath, IEnumerable<uint> exportTargetSerialCollection)
		{
			JapanModelLandXmlExporter japanModelLandXmlExporter = new JapanModelLandXmlExporter(this.msgSvc);
			if (!japanModelLandXmlExporter.IsLicenseValid())
			{
				return false;
			}
			// Defaults are applied first so that the road-specific values set below override them;
			// the overrides apply only when the settings object is the Japan-model type.
			japanModelLandXmlExporter.Settings.SetDefaultValues(currentProject);
			JapanModelLandXmlExporterSettings japanModelLandXmlExporterSettings = japanModelLandXmlExporter.Settings as JapanModelLandXmlExporterSettings;
			if (japanModelLandXmlExporterSettings != null)
			{
				japanModelLandXmlExporterSettings.DorsatraExportType = JapanModelLandXmlExporterSettings.DorsatraExportTypes.Road;
				japanModelLandXmlExporterSettings.ExportVersion = JapanModelLandXmlExporterSettings.Versions.WNI_4_0;
				japanModelLandXmlExporterSettings.CrossSectionStationInterval = this.crossSectionStationInterval;
			}
			JapanModelLandXMLExportInputData japanModelLandXMLExportInputData = new JapanModelLandXMLExportInputData();
			foreach (ISnapIn snapIn in DorsatraDataExporter.FindDesiredEntity(currentProject, exportTargetSerialCollection))
			{
				ProfileView profileView = snapIn as ProfileView;
				if (profileView != null)
				{
					// The corridor is looked up only when exportExistingGround is set; otherwise
					// both serials stay 0 and no surface entry is made.
					uint corridorSerialNumber = this.exportExistingGround ? DorsatraDataExporter.GetProfileSerialNumber(currentProject, profileView.SerialNumber) : 0U;
					uint existingGroundSurfaceSerialNumber = 0U;
					if (corridorSerialNumber > 0U)
					{
						Corridor corridor = currentProject.Concordance.Lookup(corridorSerialNumber) as Corridor;
						if (corridor != null)
						{
							existingGroundSurfaceSerialNumber = corridor.ExistingGroundSerialNumber;
						}
						// A corridor without an existing ground serial is dropped, so the
						// alignment is never tied to a corridor that has no ground surface.
						if (existingGroundSurfaceSerialNumber == 0U)
						{
							corridorSerialNumber = 0U;
						}
					}
					bool useUpVerticalEffect = false;
					JapaneseLandXMLSettingsHelper.AlignmentSettings alignmentSettings = new JapaneseLandXMLSettingsHelper.AlignmentSettings(profileView);
					// Road geometry gets a road classification and a fixed river placeholder;
					// river and levee geometry get the reverse, with a fixed road placeholder.
					JapanModelLandXMLExportInputData.AlignmentSetting.GeometryType type = DorsatraDataExporter.ToDorsatraRoadType(alignmentSettings.DesignGmType, alignmentSettings.Side);
					JapanModelLandXMLExportInputData.AlignmentSetting.RoadClassificationType roadClassificationType;
					JapanModelLandXMLExportInputData.AlignmentSetting.RiverClassificationType riverClassificationType;
					if (type == JapanModelLandXMLExportInputData.AlignmentSetting.GeometryType.Road)
					{
						roadClassificationType = DorsatraDataExporter.ToDorsatraRoadClassificationType(alignmentSettings.Classification);
						riverClassificationType = JapanModelLandXMLExportInputData.AlignmentSetting.RiverClassificationType.FirstClassRiver;
					}
					else
					{
						roadClassificationType = JapanModelLandXMLExportInputData.AlignmentSetting.RoadClassificationType.Expressway3;
						riverClassificationType = DorsatraDataExporter.ToDorsatraRiverClassificationType(alignmentSettings.Classification);
					}
					japanModelLandXMLExportInputData.AlignmentSettings.Add(new JapanModelLandXMLExportInputData.AlignmentSetting(profileView.SerialNumber, corridorSerialNumber, existingGroundSurfaceSerialNumber, profileView.Name, type, roadClassificationType, riverClassificationType, alignmentSettings.StationInterval, alignmentSettings.TrafficVolume, alignmentSettings.DesignSpeed, alignmentSettings.IsSingleLane, useUpVerticalEffect, profileView.StartStation, profileView.EndStation, alignmentSettings.UseAdditionalStations, alignmentSettings.AdditionalStations));
					// One surface entry is added per alignment that has ground, so two alignments
					// sharing a ground surface each add an entry for it.
					if (existingGroundSurfaceSerialNumber > 0U)
					{
						japanModelLandXMLExportInputData.SurfaceSettings.Add(new JapanModelLandXMLExportInputData.SurfaceSetting(existingGroundSurfaceSerialNumber, 0U));
					}
				}
			}
			// Validation is skipped and no transaction is requested for this export.
			japanModelLandXMLExportInputData.SkipValidation = true;
			japanModelLandXMLExportInputData.NeedTransaction = false;
			japanModelLandXmlExporter.Export(currentProject, japanModelLandXMLExportInputData, targetPath);
			return File.Exists(targetPath);
		}

		/// <summary>
		/// Maps the design type and side strings by exact comparison: one literal gives Road; a
		/// second literal gives River or Levee depending on which of two side literals matches;
		/// every other combination, including the second type with an unmatched side, falls back to
		/// Road.
		/// </summary>
		private static JapanModelLandXMLExportInputData.AlignmentSetting.GeometryType ToDorsatraRoadType(string roadType, string side)
		{
			if (roadType == "道路")
			{
				return JapanModelLandXMLExportInputData.AlignmentSetting.GeometryType.Road;
			}
			if (roadType == "河川")
			{
				if (side == "右岸")
				{
					return JapanModelLandXMLExportInputData.AlignmentSetting.GeometryType.River;
				}
				if (side == "左岸")
				{
					return JapanModelLandXMLExportInputData.AlignmentSetting.GeometryType.Levee;
				}
			}
			return JapanModelLandXMLExportInputData.AlignmentSetting.GeometryType.Road;
		}

		/// <summary>
		/// Exact, case-sensitive match on the classification name, mixing transliterated and
		/// literal forms; any unlisted name, including null, yields None.
		/// </summary>
		private static JapanModelLandXMLExportInputData.AlignmentSetting.RoadClassificationType ToDorsatraRoadClassificationType(string classificationName)
		{
			switch (classificationName)
			{
				case "Expressway 3":
					return JapanModelLandXMLExportInputData.AlignmentSetting.RoadClassificationType.Expressway3;
				case "Expressway 4":
					return JapanModelLandXMLExportInputData.AlignmentSetting.RoadClassificationType.Expressway4;
				case "国道":
					return JapanModelLandXMLExportInputData.AlignmentSetting.RoadClassificationType.NationalRoad;
				case "2-gokendo":
					return JapanModelLandXMLExportInputData.AlignmentSetting.RoadClassificationType.PrefecturalRoadType2;
				case "Expressway 1":
					return JapanModelLandXMLExportInputData.AlignmentSetting.RoadClassificationType.Expressway1;
				case "1-gokokudo":
					return JapanModelLandXMLExportInputData.AlignmentSetting.RoadClassificationType.NationalRoadType1;
				case "3-gokokudo":
					return JapanModelLandXMLExportInputData.AlignmentSetting.RoadClassificationType.NationalRoadType3;
				case "3級国道":
					return JapanModelLandXMLExportInputData.AlignmentSetting.RoadClassificationType.NationalRoadClass3;
				case "Expressway 2":
					return JapanModelLandXMLExportInputData.AlignmentSetting.RoadClassificationType.Expressway2;
				case "2-gokokudo":
					return JapanModelLandXMLExportInputData.AlignmentSetting.RoadClassificationType.NationalRoadType2;
				case "2級県道":
					return JapanModelLandXMLExportInputData.AlignmentSetting.RoadClassificationType.PrefecturalRoadClass2;
				case "その他の県道":
					return JapanModelLandXMLExportInputData.AlignmentSetting.RoadClassificationType.OtherPrefecturalRoad;
				case "1級国道":
					return JapanModelLandXMLExportInputData.AlignmentSetting.RoadClassificationType.NationalRoadClass1;
				case "3級県道":
					return JapanModelLandXMLExportInputData.AlignmentSetting.RoadClassificationType.PrefecturalRoadClass3;
				case "3-gokendo":
					return JapanModelLandXMLExportInputData.AlignmentSetting.RoadClassificationType.PrefecturalRoadType3;
			}
			return JapanModelLandXMLExportInputData.AlignmentSetting.RoadClassificationType.None;
		}

		/// <summary>
		/// Four exact literals map to the four river classes; anything else yields None.
		/// </summary>
		private static JapanModelLandXMLExportInputData.AlignmentSetting.RiverClassificationType ToDorsatraRiverClassificationType(string classificationName)
		{
			if (classificationName == "一級河川")
			{
				return JapanModelLandXMLExportInputData.AlignmentSetting.RiverClassificationType.FirstClassRiver;
			}
			if (classificationName == "二級河川")
			{
				return JapanModelLandXMLExportInputData.AlignmentSetting.RiverClassificationType.SecondClassRiver;
			}
			if (classificationName == "準用河川")
			{
				return JapanModelLandXMLExportInputData.AlignmentSetting.RiverClassificationType.QuasiRiver;
			}
			if (classificationName == "その他の河川")
			{
				return JapanModelLandXMLExportInputData.AlignmentSetting.RiverClassificationType.OtherRiver;
			}
			return JapanModelLandXMLExportInputData.AlignmentSetting.RiverClassificationType.None;
		}

		/// <summary>
		/// Wraps the resolved entities in a CollectionOfEntities, so the lookup runs once here,
		/// then runs the SIMA export with validation skipped. The result reports whether the file
		/// exists.
		/// </summary>
		private bool SimaExport(Project currentProject, string targetPath, IEnumerable<uint> exportTargetSerialCollection)
		{
			Sima.ExportCmd exportCmd = new Sima.ExportCmd();
			Sima.ExportCmd.SimaExportInputData input = new Sima.ExportCmd.SimaExportInputData(new DorsatraDataExporter.CollectionOfEntities(DorsatraDataExporter.FindDesiredEntity(currentProject, exportTargetSerialCollection)), false, false, null, false, new double[0])
			{
				SkipValidation = true
			};
			exportCmd.Export(currentProject, input, targetPath);
			return File.Exists(targetPath);
		}

		/// <summary>
		/// Like LandXmlExport but in surface mode: each serial is added as a surface entry without
		/// being looked up, and the license check or the file's existence decides the result.
		/// </summary>
		private bool SurfaceExport(Project currentProject, string targetPath, IEnumerable<uint> exportTargetSerialCollection)
		{
			JapanModelLandXmlExporter japanModelLandXmlExporter = new JapanModelLandXmlExporter(this.msgSvc);
			if (!japanModelLandXmlExporter.IsLicenseValid())
			{
				return false;
			}
			japanModelLandXmlExporter.Settings.SetDefaultValues(currentProject);
			JapanModelLandXmlExporterSettings japanModelLandXmlExporterSettings = japanModelLandXmlExporter.Settings as JapanModelLandXmlExporterSettings;
			if (japanModelLandXmlExporterSettings != null)
			{
				japanModelLandXmlExporterSettings.DorsatraExportType = JapanModelLandXmlExporterSettings.DorsatraExportTypes.Surface;
				japanModelLandXmlExporterSettings.ExportVersion = JapanModelLandXmlExporterSettings.Versions.WNI_4_0;
			}
			JapanModelLandXMLExportInputData japanModelLandXMLExportInputData = new JapanModelLandXMLExportInputData();
			using (IEnumerator<uint> enumerator = exportTargetSerialCollection.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					uint existingGroundSurfaceSerialNumber = enumerator.Current;
					japanModelLandXMLExportInputData.SurfaceSettings.Add(new JapanModelLandXMLExportInputData.SurfaceSetting(existingGroundSurfaceSerialNumber, 0U));
				}
			}
			japanModelLandXMLExportInputData.SkipValidation = true;
			japanModelLandXMLExportInputData.NeedTransaction = false;
			japanModelLandXmlExporter.Export(currentProject, japanModelLandXMLExportInputData, targetPath);
			return File.Exists(targetPath);
		}

		/// <summary>
		/// Returns true only for the listed entity types whose layer is in targetLayerHash; types
		/// are tried in order, the first match decides, and any other type gives false. A
		/// coordinate point on a target layer passes both this test and IsTargetSIMAEntity.
		/// </summary>
		public bool IsTargetCadEntity(ISnapIn snapIn)
		{
			Line line = snapIn as Line;
			if (line != null)
			{
				return this.targetLayerHash.Contains(line.Layer);
			}
			Arc arc = snapIn as Arc;
			if (arc != null)
			{
				return this.targetLayerHash.Contains(arc.Layer);
			}
			Circle circle = snapIn as Circle;
			if (circle != null)
			{
				return this.targetLayerHash.Contains(circle.Layer);
			}
			PolyLine polyLine = snapIn as PolyLine;
			if (polyLine != null)
			{
				return this.targetLayerHash.Contains(polyLine.Layer);
			}
			Poly3D poly3D = snapIn as Poly3D;
			if (poly3D != null)
			{
				return this.targetLayerHash.Contains(poly3D.Layer);
			}
			Hatch hatch = snapIn as Hatch;
			if (hatch != null)
			{
				return this.targetLayerHash.Contains(hatch.Layer);
			}
			DrapedLine drapedLine = snapIn as DrapedLine;
			if (drapedLine != null)
			{
				return this.targetLayerHash.Contains(drapedLine.Layer);
			}
			Linestring linestring = snapIn as Linestring;
			if (linestring != null)
			{
				return this.targetLayerHash.Contains(linestring.Layer);
			}
			Model3DQuickContours model3DQuickContours = snapIn as Model3DQuickContours;
			if (model3DQuickContours != null)
			{
				return this.targetLayerHash.Contains(model3DQuickContours.Layer);
			}
			Brimeto.Vce.ForeignCad.Point point = snapIn as Brimeto.Vce.ForeignCad.Point;
			if (point != null)
			{
				return this.targetLayerHash.Contains(point.Layer);
			}
			BlockReference blockReference = snapIn as BlockReference;
			if (blockReference != null)
			{
				return this.targetLayerHash.Contains(blockReference.Layer);
			}
			Brimeto.Vce.Coordinates.Point point2 = snapIn as Brimeto.Vce.Coordinates.Point;
			if (point2 != null)
			{
				return this.targetLayerHash.Contains(point2.Layer);
			}
			Text text = snapIn as Text;
			if (text != null)
			{
				return this.targetLayerHash.Contains(text.Layer);
			}
			MText mtext = snapIn as MText;
			return mtext != null && this.targetLayerHash.Contains(mtext.Layer);
		}

		/// <summary>
		/// Any profile view qualifies; layers are not checked.
		/// </summary>
		public bool IsTargetRoadEntity(ISnapIn snapIn)
		{
			return snapIn is ProfileView;
		}

		public bool IsTargetSIMAEntity(ISnapIn snapIn)
		{
			return snapIn is Brimeto.Vce.Coordinates.Point;
		}

		/// <summary>
		/// Requires the exact Model3D type, so derived types are rejected, and the surface must be
		/// constructed with at least one triangle that has material.
		/// </summary>
		public bool IsTargetSurfaceEntity(ISnapIn snapIn)
		{
			return typeof(Brimeto.Vce.Gem.Model3D) == snapIn.GetType() && ((Brimeto.Vce.Gem.Model3D)snapIn).IsConstructed && ((Brimeto.Vce.Gem.Model3D)snapIn).NumberOfTrianglesWithMaterial > 0U;
		}

		/// <summary>
		/// Regions whose integration reports zero points are excluded.
		/// </summary>
		public bool IsTargetPointCloudEntity(ISnapIn snapIn)
		{
			IPointCloudRegion pointCloudRegion = snapIn as IPointCloudRegion;
			return pointCloudRegion != null && pointCloudRegion.Integration.PointCount > 0L;
		}

		/// <summary>
		/// Each Add method appends the serial and then grows the matching extent; none of them
		/// filters or removes duplicates, so the IsTarget check belongs to the caller.
		/// </summary>
		public void AddCadEntity(ISnapIn snapIn)
		{
			this.targetCadSerialList.Add(snapIn.SerialNumber);
			this.RetrieveCadEntityInformation(snapIn);
		}

		public void AddRoadEntity(ISnapIn snapIn)
		{
			this.targetRoadSerialList.Add(snapIn.SerialNumber);
			this.RetrieveRoadEntityInformation(snapIn);
		}

		public void AddSIMAEntity(ISnapIn snapIn)
		{
			this.targetSIMASerialList.Add(snapIn.SerialNumber);
			this.RetrieveSimaEntityInformation(snapIn);
		}

		public void AddSurfacEntity(ISnapIn snapIn)
		{
			this.targetSurfaceSerialList.Add(snapIn.SerialNumber);
			this.RetrieveSurfaceEntityInformation(snapIn);
		}

		public void AddPointCloudEntity(ISnapIn snapIn)
		{
			this.targetPointCloudSerialList.Add(snapIn.SerialNumber);
			this.RetrievePointCloudEntityInformation(snapIn);
		}

		/// <summary>
		/// Images and common files are stored as given and only forwarded to the writer in Export.
		/// </summary>
		public void AddImageFile(ExportImageData imageData)
		{
			this.targetImageDataList.Add(imageData);
		}

		public void AddCommonFile(ExportCommonFileData commonFileData)
		{
			this.targetCommonFileList.Add(commonFileData);
		}

		/// <summary>
		/// Writes one temporary file per non-empty category; if an exporter fails, its path is
		/// reset to empty, so the writer skips that category. Point clouds are written either per
		/// region or as one file, and only successful files are recorded. If nothing remains and
		/// there are no images or common files, it returns without creating a writer. Otherwise it
		/// adds every file to the writer and throws ExporterFailureException when the writer is
		/// unavailable or Write fails.
		/// </summary>
		public void Export()
		{
			string cadFilePath = string.Empty;
			string roadFilePath = string.Empty;
			string simaFilePath = string.Empty;
			string surfaceFilePath = string.Empty;
			List<ExportPointCloudData> pointCloudDataList = new List<ExportPointCloudData>();
			if (this.targetCadSerialList.Count > 0)
			{
				cadFilePath = TemporalDirectory.GetTempFileName(CadFilePrefix, CadFileExtension);
				if (!this.DwgExport(this.project, cadFilePath, this.targetCadSerialList))
				{
					cadFilePath = string.Empty;
				}
			}
			if (this.targetRoadSerialList.Count > 0)
			{
				roadFilePath = TemporalDirectory.GetTempFileName(RoadFilePrefix, RoadFileExtension);
				if (!this.LandXmlExport(this.project, roadFilePath, this.targetRoadSerialList))
				{
					roadFilePath = string.Empty;
				}
			}
			if (this.targetSIMASerialList.Count > 0)
			{
				simaFilePath = TemporalDirectory.GetTempFileName(SimaFilePrefix, SimaFileExtension);
				if (!this.SimaExport(this.project, simaFilePath, this.targetSIMASerialList))
				{
					simaFilePath = string.Empty;
				}
			}
			if (this.targetSurfaceSerialList.Count > 0)
			{
				surfaceFilePath = TemporalDirectory.GetTempFileName(SurfaceFilePrefix, SurfaceFileExtension);
				if (!this.SurfaceExport(this.project, surfaceFilePath, this.targetSurfaceSerialList))
				{
					surfaceFilePath = string.Empty;
				}
			}
			if (this.targetPointCloudSerialList.Count > 0)
			{
				if (this.outputIndividualPointCloud)
				{
					foreach (ISnapIn snapIn in DorsatraDataExporter.FindDesiredEntity(this.project, this.targetPointCloudSerialList))
					{
						string name = string.Empty;
						// Regions without an IName are exported with an empty name.
						IName nameObject = snapIn as IName;
						if (nameObject != null)
						{
							name = nameObject.Name;
						}
						string tempFileName = TemporalDirectory.GetTempFileName(PointCloudFilePrefix, PointCloudFileExtension);
						// A single-element serial array exports just this region into its own LAS
						// file.
						if (this.PointCloudExport(this.project, tempFileName, new uint[]
						{
							snapIn.SerialNumber
						}))
						{
							pointCloudDataList.Add(new ExportPointCloudData(tempFileName, name));
						}
					}
				}
				else
				{
					string tempFileName2 = TemporalDirectory.GetTempFileName(PointCloudFilePrefix, PointCloudFileExtension);
					if (this.PointCloudExport(this.project, tempFileName2, this.targetPointCloudSerialList))
					{
						pointCloudDataList.Add(new ExportPointCloudData(tempFileName2, string.Empty));
					}
				}
			}
			try
			{
				if (string.IsNullOrEmpty(cadFilePath) && string.IsNullOrEmpty(roadFilePath) && string.IsNullOrEmpty(simaFilePath) && string.IsNullOrEmpty(surfaceFilePath) && pointCloudDataList.Count <= 0 && this.targetImageDataList.Count <= 0 && this.targetCommonFileList.Count <= 0)
				{
					return;
				}
				// The writer is disposed before the finally block removes the temporary files it
				// read.
				using (DorsatraDataWriter dorsatraDataWriter = new DorsatraDataWriter(this.project, this.folderPath))
				{
					if (!dorsatraDataWriter.IsAvailable)
					{
						throw new Brimeto.Vce.Data.Interfaces.ExporterFailureException(StrongTypeStringTable.ExportDorsatra_IsNotAvailable);
					}
					dorsatraDataWriter.ProductVersion = this.productVersion;
					dorsatraDataWriter.DataDescription = this.dataDescription;
					if (!string.IsNullOrEmpty(cadFilePath))
					{
						dorsatraDataWriter.AddCadFile(cadFilePath, this.cadExtents);
					}
					if (!string.IsNullOrEmpty(roadFilePath))
					{
						dorsatraDataWriter.AddRoadFile(roadFilePath);
					}
					if (!string.IsNullOrEmpty(simaFilePath))
					{
						dorsatraDataWriter.AddSIMAFile(simaFilePath);
					}
					if (!string.IsNullOrEmpty(surfaceFilePath))
					{
						dorsatraDataWriter.AddSurfaceFile(surfaceFilePath);
					}
					foreach (ExportPointCloudData pointCloudData in pointCloudDataList)
					{
						dorsatraDataWriter.AddPointCloudFile(pointCloudData);
					}
					foreach (ExportImageData imageData in this.targetImageDataList)
					{
						dorsatraDataWriter.AddImageFile(imageData);
					}
					foreach (ExportCommonFileData commonFileData in this.targetCommonFileList)
					{
						dorsatraDataWriter.AddCommonFile(commonFileData);
					}
					string writtenPath;
					if (!dorsatraDataWriter.Write(out writtenPath))
					{
						throw new Brimeto.Vce.Data.Interfaces.ExporterFailureException(StrongTypeStringTable.ExportDorsatra_FailedToExport);
					}
				}
			}
			finally
			{
				if (!string.IsNullOrEmpty(cadFilePath) && File.Exists(cadFilePath))
				{
					File.Delete(cadFilePath);
				}
				if (!string.IsNullOrEmpty(roadFilePath) && File.Exists(roadFilePath))
				{
					File.Delete(roadFilePath);
				}
				if (!string.IsNullOrEmpty(simaFilePath) && File.Exists(simaFilePath))
				{
					File.Delete(simaFilePath);
				}
				if (!string.IsNullOrEmpty(surfaceFilePath) && File.Exists(surfaceFilePath))
				{
					File.Delete(surfaceFilePath);
				}
				foreach (ExportPointCloudData exportPointCloudData in pointCloudDataList)
				{
					if (!string.IsNullOrEmpty(exportPointCloudData.FileName) && File.Exists(exportPointCloudData.FileName))
					{
						File.Delete(exportPointCloudData.FileName);
					}
				}
			}
		}

		/// <summary>
		/// List adapter that lets the resolved entities be passed as ICollectionOfEntities; it
		/// copies the sequence once at construction and has nothing to release on Dispose.
		/// </summary>
		private class CollectionOfEntities : List<ISnapIn>, IDisposable, ICollectionOfEntities, ICollection, IEnumerable
		{
			public CollectionOfEntities(IEnumerable<ISnapIn> snapIn)
			{
				base.AddRange(snapIn);
			}

			public void Dispose()
			{
			}

			public bool Empty
			{
				get
				{
					return this.Count == 0;
				}
			}

			/// <summary>
			/// Linear scan that is true when any held entity has the given serial.
			/// </summary>
			public bool Contains(uint serial)
			{
				return this.Any((ISnapIn snapIn) => snapIn.SerialNumber == serial);
			}
		}
	}
}
