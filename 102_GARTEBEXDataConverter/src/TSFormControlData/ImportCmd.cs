/*
 * Imports an XML file whose root element is TS_FormControlData into a project. CanImport screens
 * files by extension and root element, and both Import overloads hand off to ReadFile. ReadFile
 * parses the document, reads the TSFCD_type root attribute and loads the tree into the schema
 * object. It then creates a raw data block and fills the project with control points, bench marks,
 * alignments, points, corridors with templates, stored cross sections and corridor surfaces. The
 * helper methods create project objects, give clashing names a numeric suffix and record each new
 * object's serial number on the raw data block. Progress reports from the schema object are
 * forwarded to the Progress event through ReportProgress.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using GARTEBEX.Data.Converter.RoadGm.Schemer;
using GARTEBEX.Data.Converter.TSFormControlData.Schemer;
using GARTEBEX.Data.Converter.TSFormControlData.Schemer.Ver4;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Corridor;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Data;
using Brimeto.Vce.Data.Import;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Components;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Sdk.UserInterfaces;
using DlgProgress =
    GARTEBEX.Data.Converter.TSFormControlData.Schemer.Schemer.DlgProgress;
using LogReportMessageType = Brimeto.Sdk.UserInterfaces.LogReportMessageType;
using System.Xml.Linq;
using Pnt = GARTEBEX.Data.Converter.TSFormControlData.Schemer.Ver4.Pnt;
using XSections = GARTEBEX.Data.Converter.TSFormControlData.Schemer.Ver4.XSections;

namespace GARTEBEX.Data.Converter.TSFormControlData
{
	[Import]
	[Guid("688503ED-4A38-4B1D-86C3-3DDF7F291EF3")]
	public class ImportCmd : Brimeto.Vce.Data.Interfaces.IImporter
	{
		/// <summary>
		/// Rebuilt on every ReportProgress call, so it only ever holds the most recent report.
		/// </summary>
		private ProgressEventArgs progressArgs;
		private string sDescription;
		private string sSummary;
		private uint ulRank;
		/// <summary>
		/// Stored and returned unchanged; nothing in this class reads it.
		/// </summary>
		private object settings;
		/// <summary>
		/// Filled from the same resource string as sDescription; the public getter trims it to 255
		/// characters.
		/// </summary>
		private string strImportTypeDescription;

		public event ProgressEventHandler Progress;

		public string Description
		{
			get { return sDescription; }
		}

		public string ResultSummary
		{
			get { return sSummary; }
		}

		public uint Rank
		{
			get { return ulRank; }
		}

		public object Settings
		{
			get { return settings; }
			set { settings = value; }
		}

		/// <summary>
		/// The extension is upper-cased first, so ".tsfcd" also matches. Any exception, such as
		/// from a null name or an unreadable file, is written to the console and reported as false.
		/// </summary>
		public bool CanImport(string fileName, IProject iProject)
		{
			try
			{
				return Path.GetExtension(fileName).ToUpper() == ".TSFCD"
					? LooksLikeTSFormControlDataFile(fileName)
					: false;
			}
			catch (Exception e)
			{
				Console.WriteLine(e);
				return false;
			}
		}

		public string ImportTypeDescriptionFoundDuringCanImport
		{
			get
			{
				// A 300-character description comes back as its first 255 characters; shorter text
				// is returned whole.
				return strImportTypeDescription.Length > 255
					? strImportTypeDescription.Remove(255)
					: strImportTypeDescription;
			}
		}

		/// <summary>
		/// Forwards with no project, import information or coordinate dialogs, and discards the
		/// recompute flag.
		/// </summary>
		public IImportedFile Import(string fileName)
		{
			ImportInformation importInformationDummy = null;
			ICoordinateSystemUI iImportDlgs = null;
			bool needRecomputeProjectDummy;
			IProject iProject = null;
			return Import(fileName, iProject, importInformationDummy, iImportDlgs,
				out needRecomputeProjectDummy);
		}

		public IImportedFile Import(string fileName, IProject iProject,
			IImportInformation importInformation, ICoordinateSystemUI iImportDlgs,
			out bool needRecomputeProject)
		{
			// This importer always reports that no recompute is needed; ReadFile does all the
			// work.
			needRecomputeProject = false;
			return ReadFile(fileName, iProject, importInformation);
		}

		public ImportCmd()
		{
			//This description is shown in the File Import dialog.
			sDescription = AssemblyContext.GetResourceString(
				@"TSFormControlData/ImportCmd.Description"
			);

			settings = null;
			ulRank = 50;
			strImportTypeDescription = AssemblyContext.GetResourceString(
				@"TSFormControlData/ImportCmd.Description"
			);
			sSummary = null;
		}

		internal bool LooksLikeTSFormControlDataFile(string file)
		{
			// Both tests must pass: the file must be XML, and its first root must be
			// TS_FormControlData.
			if (!XmlAccesser.CheckIsXml(file)) return false;
			if (!XmlAccesser.CheckFirstRoot(file, "TS_FormControlData")) return false;

			return true;
		}

		#region "Read"

		internal IImportedFile ReadFile(string fileName, IProject iProject,
			IImportInformation importInformation)
		{
            // Order matters: the version is read first, then the schema is loaded, then points and
            // alignments are created, because cross sections find their alignments through
            // refIdNumDic, which the alignment loop fills.
            var xd = XDocument.Load(fileName);
            var fileVersion = String.Empty;
            // fileVersion starts empty, so this block always runs. A TSFCD_type of "Ver2", "Ver3"
            // or "Ver4" (case-sensitive) becomes a bracketed tag. Any other value leaves it empty,
            // and the later checks treat that like Ver4 because they only test for "<Ver2>".
            if (String.IsNullOrEmpty(fileVersion))
            {
                var firstRootAttributes = xd.Root.Attributes().FirstOrDefault(x => x.Name.LocalName == "TSFCD_type");
                if (firstRootAttributes != null)
                {
                    if (String.Compare(firstRootAttributes.Value, "Ver2") == 0)
                    {
                        fileVersion = @"<Ver2>";
                    }
                    else if (String.Compare(firstRootAttributes.Value, "Ver3") == 0)
                    {
                        fileVersion = @"<Ver3>";
                    }
                    else if (String.Compare(firstRootAttributes.Value, "Ver4") == 0)
                    {
                        fileVersion = @"<Ver4>";
                    }
                }
            }
			XmlAccesser.Project = (Project) iProject;
			// Both progress delegates of the schema object report through ReportProgress.
			var formControlData = new TSFormControlData.Schemer.TSFormControlData(
				new DlgProgress(ReportProgress), new DlgProgress(ReportProgress));

			var namespaceList = new List<XNamespace>();
			XmlAccesser.CreateNameSpaceList(xd.Root, ref namespaceList);

			// A parse failure throws before the raw data block or any project object is created.
			if (!formControlData.SetXElement(xd.Root, namespaceList))
			{
				throw new ImportException(formControlData.GetType().ToString());
			}
			formControlData.FileVersion = fileVersion;

			RawDataBlock rdb = null;
			// Every object created below has its serial number added to this block's
			// RelatedObjects.
			rdb =
			(RawDataBlock)
				((EntityContainerBase) RawDataContainer.ProvideRawDataContainer(
					(IProject) iProject))
					.Add(typeof (RawDataBlock));
			rdb.FileProperties.FullName = fileName;
			// importInformation is null when the one-argument Import is used.
			if (null != importInformation)
			{
				importInformation.AddFile(fileName);
			}
			if (null != formControlData.ControlPnts)
			{
				foreach (var ctrlPnt in formControlData.ControlPnts.ControlPointList)
				{
					// Y and X are passed swapped here, and ImportToRawDataBlock reads point3D.Y
					// before point3D.X. Given Point3D's (X, Y, Z) order, Imported therefore
					// receives the record's X, then Y, then E.
					ImportToRawDataBlock(ctrlPnt.Name, ctrlPnt.Class, ctrlPnt.Note,
						new Point3D(ctrlPnt.Y, ctrlPnt.X, ctrlPnt.E), (Project)iProject, ref rdb);
				}
				foreach (var benchMark in formControlData.ControlPnts.BenchMarkList)
				{
					ImportToRawDataBlock(benchMark.Name, benchMark.Class, benchMark.Note,
						new Point3D(benchMark.Y, benchMark.X, benchMark.E), (Project)iProject, ref rdb);
				}
			}
			// Maps each alignment name in the file to the serial number of the ProfileView created
			// for it. If a name appears twice, the later alignment wins, and cross sections that
			// refer to that name attach to it.
			var refIdNumDic = new Dictionary<string, uint>();
			if (null != formControlData.RoadGmList)
			{
				foreach (var roadGm in formControlData.RoadGmList)
				{
					foreach (var alignment in roadGm.AlignmentsList)
					{
						ProfileView pv;
						CreateHorizontalAlignment(alignment.Name, (Project)iProject, ref rdb, out pv);
						refIdNumDic[alignment.Name] = pv.SerialNumber;
						// CreateHorizontalAlignment may have added a suffix, so the project's
						// actual name is copied back before the geometry is built.
						alignment.Horizontal.Name = pv.HorizontalAlignment.Name;
						if (!alignment.Horizontal.CreateVceObject(ref pv, (Project)iProject))
						{
							throw new ImportException(alignment.GetType().ToString());
						}
						foreach (var vertical in alignment.VerticalList)
						{
							VerticalAlignment va;
							CreateVerticalAlignment(vertical.Name, pv, (Project)iProject, ref rdb, out va);
							// Each vertical is built against its horizontal's station equation.
							if (!vertical.CreateVceObject(alignment.Horizontal.StationEquation, ref va,
								(Project)iProject))
							{
								throw new ImportException(alignment.GetType().ToString());
							}
						}
					}
				}
			}
			if (null != formControlData.PntList)
			{
				// Points are skipped only for Ver2; Ver3, Ver4 and untagged files all take this
				// path.
				if (fileVersion != @"<Ver2>") //Ver4
				{
					foreach (var pnt in formControlData.GetPntList<Pnt>())
					{
						ImportToRawDataBlock(pnt.PntName, pnt.Group, pnt.TimeStamp, pnt.Desc,
							new Point3D(pnt.Value.Y, pnt.Value.X, pnt.Value.Z), (Project)iProject, ref rdb);
					}
				}
			}
            // Shared by every cross-section group, so later corridors also get surfaces for levels
            // named after forms built in earlier groups.
            var builtFormList = new List<String>();
			if (fileVersion != @"<Ver2>") //Ver4
			{
				foreach (var xsections in formControlData.GetXSectionsList<XSections>())
				{
					int errorCount = 0;
					// Groups that refer to an alignment absent from the file, or whose lookup
					// fails, are skipped.
					if (!refIdNumDic.ContainsKey(xsections.RefAlign)) continue;
					ProfileView world =
						((Project)iProject).Concordance.Lookup(refIdNumDic[xsections.RefAlign]) as
							ProfileView;
					if (world == null) continue;
					VerticalAlignment ver = null;
					// If no vertical has the referenced name, ver stays null and the corridor gets
					// no vertical alignment.
					foreach (Brimeto.Vce.Interfaces.SnapIn.ISnapIn si in world)
					{
						if (si is VerticalAlignment &&
								((VerticalAlignment) si).Name == xsections.RefVertical)
						{
							ver = si as VerticalAlignment;
							break;
						}
					}
					Corridor corridor;
					CreateCorridor("", "", 0.0, world, ver, (Project)iProject, ref rdb, out corridor);

					// Recomputes the horizontal geometry and stationing before any template is
					// placed along it.
					world.HorizontalAlignment.ComputePolySeg().ComputeStationing();
					foreach (var xs in xsections.XSectionList)
					{
                        // A section marked XSectChg moves 0.01 along the alignment, for example
                        // 250.00 becomes 250.01. The shift is written back to xs, so templates,
                        // build forms and stored sections all use the shifted station.
                        if (xs.XSectChg)
                        {
                            xs.CumulativeDist = xs.CumulativeDist + 0.01;
                        }

                        // A section with a NaN direction angle or no target point gets no
                        // template, build forms or stored sections. The count is reported once per
                        // group below.
                        if (Double.IsNaN(xs.DirectionAngle) || string.IsNullOrEmpty(xs.TargetPntID))
                        {
                            errorCount++;
                            continue;
                        }
                        CreateTemplate(xs.Name, xs.CumulativeDist, ref corridor);
                        foreach (var bf in xs.BuildFormList)
						{
							// A form named A with type B becomes "A.B"; the level test below
							// compares against these names.
							var buildFormName = string.Format(@"{0}.{1}", bf.Name, bf.XSectType);
							if (!bf.CreateVceObject(buildFormName, xs.CumulativeDist, ref corridor, (Project)iProject))
							{
								throw new ImportException(bf.GetType().ToString());
							}
							if (!builtFormList.Contains(buildFormName))
							{
								builtFormList.Add(buildFormName);
							}
						}
						// Each section gets its own cross-section view to hold its stored
						// sections.
						var csView = world.Create_XS_View();

						foreach (var efl in xs.ExistingBuildFormList)
						{
							StoredCrossSection xsect;
							CreateXSect(efl.Name, xs.CumulativeDist, csView, (Project)iProject, ref rdb, out xsect);
							foreach (var ecp in efl.ExistingComposedPntList)
							{
								// Only the first two values are used, as node X and Y; entries
								// with fewer than two values are dropped.
								if (ecp.Val.Count >= 2)
								{
									var node = new StoredCrossSection.CrossSectionNode();
									node.X = ecp.Val[0];
									node.Y = ecp.Val[1];
									node.Name = ecp.Name;
									xsect.AddNode(node);
								}
							}
						}
					}
					// The count is formatted into a resource message tied to the alignment's
					// ProfileView.
					if (errorCount > 0)
					{
						if (null != importInformation)
						{
							var msg = AssemblyContext.GetResourceString(
								@"TSFormControlData/ImportCmd.ErrorCorrdinate");
							msg = string.Format(msg, errorCount);
							importInformation.AddMessage(LogReportMessageType.UIErrorType, msg,
								world.SerialNumber);
						}
					}
					xsections.FixSuperelevationNormalSlope(ref world);
					// Adds a closing template 0.01 past the largest station; with a maximum of
					// 1500.0 it goes at 1500.01. Corridors without templates get none.
					if (corridor.Count > 0)
					{
						CreateTemplate(@"999999999",
							corridor.Max(x => x.StationDistance) + 0.01, ref corridor);
					}
					// A corridor surface is made for each level whose name matches a built form
					// name.
					foreach (Level level in LevelContainer.ProvideLevelContainer((Project)iProject))
					{
						if (builtFormList.Contains(level.Name))
						{
							CorridorSurfaceHelper.CreateCorridorSurface(world.GetSite(), corridor,
								level.SerialNumber);
						}
					}
				}
			}
			else //Ver2
			{
				// Unlike the branch above, this one does not recompute stationing, does not reject
				// sections, creates no stored cross sections, and names build forms without their
				// type.
				foreach (Schemer.Ver2.XSections xsections in formControlData.GetXSectionsList<Schemer.Ver2.XSections>())
				{
					if (!refIdNumDic.ContainsKey(xsections.RefAlign)) continue;
					ProfileView world = ((Project)iProject).Concordance.Lookup
					(refIdNumDic[xsections.RefAlign]) as ProfileView;
					if (world == null) continue;
					VerticalAlignment ver = null;
					foreach (ISnapIn si in world)
					{
						if (si is VerticalAlignment &&
								((VerticalAlignment) si).Name == xsections.RefVertical)
						{
							ver = si as VerticalAlignment;
							break;
						}
					}
					Corridor corridor;
					CreateCorridor("", "", 0.0, world, ver, (Project)iProject, ref rdb, out corridor);

					foreach (var xs in xsections.XSectionList)
					{
                        // The template name is taken before the XSectChg shift, so a section at
                        // 250 is named "250" but placed at 250.01. ToString uses the current
                        // culture.
                        double dDistance = xs.CumulativeDist;
                        String sDStation = dDistance.ToString();
                        if (xs.XSectChg)
                        {
                            xs.CumulativeDist = xs.CumulativeDist + 0.01;
                        }
                        CreateTemplate(sDStation, xs.CumulativeDist, ref corridor);
                        foreach (var bf in xs.BuildFormList)
						{
							var buildFormName = string.Format(@"{0}", bf.Name);
							if (!bf.CreateVceObject(buildFormName, xs.CumulativeDist, ref corridor, (Project)iProject))
							{
								throw new ImportException(bf.GetType().ToString());
							}
							if (!builtFormList.Contains(buildFormName))
							{
								builtFormList.Add(buildFormName);
							}
						}
					}

					xsections.FixSuperelevationNormalSlope(ref world);
					if (corridor.Count > 0)
					{
						CreateTemplate(@"999999999",
							corridor.Max(x => x.StationDistance) + 0.01, ref corridor);
					}
					foreach (Level level in LevelContainer.ProvideLevelContainer((Project)iProject))
					{
						if (builtFormList.Contains(level.Name))
						{
							CorridorSurfaceHelper.CreateCorridorSurface(world.GetSite(), corridor,
								level.SerialNumber);
						}
					}
				}
			}
			// The block is processed only after every related object has been registered, and it
			// is returned as the imported file.
			rdb.Process();
			return rdb;
		}

		/// <summary>
		/// Example: value 3 of maximum 8 gives 37.5, which truncates to 37; the result is capped at
		/// 100. The event is raised with a null sender.
		/// </summary>
		private void ReportProgress(string message, int value, int maximum)
		{
			if (null != Progress)
			{
				progressArgs = new ProgressEventArgs();
				progressArgs.ProgressPercentage = Math.Min((int) ((double) value/(double) maximum*100.0), 100);
				progressArgs.ProgressDescription = message;
				Progress(null, progressArgs);
			}
		}

		/// <summary>
		/// The ProfileView is added first, then named. If "Main" already exists it tries "Main1",
		/// "Main2" and so on until existsAlignment finds no match.
		/// </summary>
		private void CreateHorizontalAlignment(string name, Project project,
			ref RawDataBlock rawDataBlock, out ProfileView apv)
		{
			apv = (ProfileView)
				project.GetMemberContainer(0).Add(typeof (ProfileView).GUID);
			var name2 = name;
			var num = 0;
			while (existsAlignment(name2, project))
			{
				num++;
				name2 = name + num.ToString();
			}
			apv.HorizontalAlignment.Name = name2;
			TryAddRelatedObject(ref rawDataBlock, apv.SerialNumber);
		}

		/// <summary>
		/// The vertical's name is set as given, without any uniqueness check.
		/// </summary>
		private void CreateVerticalAlignment(string name, ProfileView apv, Project project, ref RawDataBlock rawDataBlock,
			out VerticalAlignment va)
		{
			va =
			(VerticalAlignment) apv.Add(typeof (VerticalAlignment));
			TryAddRelatedObject(ref rawDataBlock, va.SerialNumber);
			va.Name = name;
		}

		private void CreateCorridor(string name, string id, double stationdist, ProfileView apv,
			VerticalAlignment va, Project project, ref RawDataBlock rawDataBlock, out Corridor corridor)
		{
			corridor =
			project.GetMemberContainer(0).Add(typeof (Corridor).GUID) as
				Corridor;
			// The corridor links to its alignments by serial number and takes the horizontal
			// alignment's name.
			corridor.HorizontalAlignmentSerialNumber =
			apv.HorizontalAlignment.SerialNumber;
			if (null != va)
			{
				corridor.VerticalAlignmentSerialNumber = va.SerialNumber;
			}
			try
			{
				double d = apv.EndStation;
			}
			catch
			{
				// Empty HorizontalAlignment
			}
			corridor.Name = apv.HorizontalAlignment.Name;
			TryAddRelatedObject(ref rawDataBlock, corridor.SerialNumber);
		}

		/// <summary>
		/// If another template already has the same name and the same count, the new one is
		/// replaced by a dependent reference to it at the new station, then removed. Any exception
		/// is swallowed, so a failing template is silently left out.
		/// </summary>
		private void CreateTemplate(string name, double stationDistance, ref Corridor corridor)
		{
			try
			{
				var template = corridor.AddTemplate(name, stationDistance);
				{
					template.StationDistance = stationDistance;
					foreach (TemplateBase templateBase in corridor)
					{
						if (templateBase.Name != template.Name || templateBase == template ||
							templateBase.Count != template.Count)
						{
							continue;
						}
						corridor.AddDependentTemplate(template.StationDistance, templateBase.SerialNumber);
						corridor.Remove(template.SerialNumber);
						break;
					}
				}
			}
			catch (Exception e)
			{
			}
		}

		/// <summary>
		/// Returns the serial number of the layer with this name in member container 9, creating
		/// and naming it if absent.
		/// </summary>
		private uint CreateLayer(string layerName, Project project)
		{
			LayerCollection layers =
				(LayerCollection)project.GetMemberContainer(9);
			ILayer layer = layers.GetLayer(layerName);

			if (layer == null)
			{
				layer = (Layer)layers.Add(typeof(Layer).GUID);
				((ISettableName)layer).SetName = layerName;
			}

			return ((IUnique)layer).SerialNumber;
		}

		private void CreateXSect(string name, double stationDist, CrossSectionView view, Project project,
			ref RawDataBlock rawDataBlock, out StoredCrossSection sxCross)
		{
			// The suffix check runs against layer names, because each stored section gets a layer
			// named after it.
			var name2 = name;
			var num = 0;
			while (existsXSect(name2, project))
			{
				num++;
				name2 = name + num.ToString();
			}
			sxCross = (StoredCrossSection)view.Add(typeof(StoredCrossSection));
			sxCross.Station = stationDist;
			sxCross.Layer = CreateLayer(name2, project);
			TryAddRelatedObject(ref rawDataBlock, sxCross.SerialNumber);
			sxCross.ElevationType = 0;

		}

		/// <summary>
		/// Gives the point a unique name with a numeric suffix (P, P1, P2…) against the project's
		/// point collection. Class goes to Description1 and note to Description2, and null becomes
		/// empty text.
		/// </summary>
		private void ImportToRawDataBlock(string name, string point3DClass, string note, Point3D point3D,
			Project project, ref RawDataBlock rawDataBlock)
		{
			var name2 = name;
			var num = 0;
			while (existsCoordinate(name2, project))
			{
				num++;
				name2 = name + num.ToString();
			}
			var imported = new Imported(
			CoordSystem.NONE,
			point3D.Y,
			point3D.X,
			CoordQuality.NOT_APPLICABLE,
			point3D.Z,
			CoordQuality.NOT_APPLICABLE,
			CoordComponentType.GRID,
			EnabledStatus.BOTH_ENABLED);
			RDCoordinate rdCoordinate =
			(RDCoordinate) rawDataBlock.CreateRawDataCoordinate(name2,
				typeof (RDCoordinate).GUID);
			rdCoordinate.Description1 = point3DClass ?? string.Empty;
			rdCoordinate.Description2 = note ?? string.Empty;
			rdCoordinate.Coordinate = imported;
		}

		/// <summary>
		/// This overload stores the time stamp in TimeStampLocal and the note in Description2.
		/// </summary>
		private void ImportToRawDataBlock(string name, string point3DClass, DateTime timeStamp, string note, Point3D point3D,
			Project project, ref RawDataBlock rawDataBlock)
		{
			var name2 = name;
			var num = 0;
			while (existsCoordinate(name2, project))
			{
				num++;
				name2 = name + num.ToString();
			}
			var imported = new Imported(
			CoordSystem.NONE,
			point3D.Y,
			point3D.X,
			CoordQuality.NOT_APPLICABLE,
			point3D.Z,
			CoordQuality.NOT_APPLICABLE,
			CoordComponentType.GRID,
			EnabledStatus.BOTH_ENABLED);
			RDCoordinate rdCoordinate =
			(RDCoordinate) rawDataBlock.CreateRawDataCoordinate(name2,
				typeof (RDCoordinate).GUID);
			rdCoordinate.TimeStampLocal = timeStamp;
			rdCoordinate.Description2 = note ?? string.Empty;
			rdCoordinate.Coordinate = imported;
		}

		// Alignment名が同じものが存在するかどうか確認
		private bool existsAlignment(string name, Project project)
		{
			// Compares the horizontal alignment names of every ProfileView in member container 0,
			// case-sensitively.
			foreach (
			ISnapIn world in
				project.GetMemberContainer(0)
					as Brimeto.Vce.Core.Components.WorldView)
			{
				if (world is ProfileView &&
						String.Compare(name, (world as ProfileView).HorizontalAlignment.Name) == 0)
					return true;
			}

			return false;
		}

		// Vertical名が同じものが存在するかどうか確認
		private bool existsVertical(string name, ProfileView world)
		{
			foreach (var va in world)
			{
				if (va is VerticalAlignment && (va as VerticalAlignment).Name == name)
					return true;
			}
			return false;
		}

		private bool existsCoordinate(string name, Project project)
		{
			// A name matches only an existing Point with the same name, compared case-sensitively.
			foreach (ISnapIn p in PointCollection.ProvidePointCollection(project))
			{
				if (p is Brimeto.Vce.Coordinates.Point &&
						String.Compare(name, (p as Brimeto.Vce.Coordinates.Point).Name) == 0)
				{
					return true;
				}
			}
			return false;
		}

		private bool existsXSect(string name, Project project)
		{
			foreach (ISnapIn layer in
				project.GetMemberContainer(9)
					as
					Brimeto.Vce.Core.Components.LayerCollection)
			{
				// Compares against every Layer in member container 9; CreateXSect uses this to
				// keep layer names unique.
				if (layer is Brimeto.Vce.Core.Components.Layer &&
						String.Compare(name, (layer as Brimeto.Vce.Core.Components.Layer).Name) == 0)
				{
					return true;
				}
			}
			return false;
		}

		protected void TryAddRelatedObject(ref RawDataBlock rdb, uint sn)
		{
			// Keeps RelatedObjects free of duplicate serial numbers.
			if (!rdb.RelatedObjects.Contains(sn))
			{
				rdb.RelatedObjects.Add(sn);
			}
		}
		#endregion "Read"

	}
}
