/*
 * Imports one XML file into the open project and picks a branch by the name of each top-level
 * node. "Document" builds a tunnel corridor with its alignments from FACEPoint stations,
 * "Drillholes" builds a planned drillhole plan, "Machine" adds drilled-hole results to a matching
 * or new plan, "Road" adds as-built pile results, and "OperationLog" adds machine operation logs.
 * Many created objects have their serial numbers added to the imported file's RelatedObjects. The
 * constructor only stores its arguments, and Run does all reading. Run returns the pile plans that
 * the Road and OperationLog branches found or created.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Alignment;
using Brimeto.Vce.Alignment.Parameters;
using Brimeto.Vce.Alignment.Tunnel;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Corridor;
using Brimeto.Vce.Data.Construction.Settings;
using Brimeto.Vce.Drillhole;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Piling;
using Brimeto.Vce.Properties;
using Brimeto.Vce.Shared;

namespace Brimeto.Vce.Data.KOF;

public partial class IredesTunnelLineReader
{
	private IProject _project;

	private IImportInformation _importInformation;

	private string _fileName;

	private RawData.RawDataBlock _importedFile;

	/// <summary>
	/// Parsing uses "." as the decimal separator whatever the current culture, so "12.5" reads as
	/// 12.5.
	/// </summary>
	private NumberFormatInfo numberFormatInfo = new NumberFormatInfo
	{
		NumberDecimalSeparator = "."
	};

	/// <summary>
	/// Only stores the inputs. The file at fileName is not opened until Run is called.
	/// </summary>
	public IredesTunnelLineReader(string fileName, IProject iProject, IImportInformation importInformation, RawData.RawDataBlock importedFile)
	{
		_fileName = fileName;
		_project = iProject;
		_importInformation = importInformation;
		_importedFile = importedFile;
	}

	/// <summary>
	/// Checks each direct child named DrillSamples that has both a StartDrillingTime and an
	/// EndDrillingTime. It returns true on the first time range the plan already holds for the
	/// container's ManufacturerID. Children missing either time are skipped, so no such children
	/// gives false. The stored result it finds is not used.
	/// </summary>
	private bool DrillSamplesAlreadyImported(PilePlan drillingPlan, PileResult sampleContainer, XmlElement samplesXML)
	{
		PileResult storedResult = null;
		foreach (XmlElement samplesElement in samplesXML)
		{
			if (!(samplesElement.Name == "DrillSamples"))
			{
				continue;
			}
			DateTime startTime;
			if (!PileUtil.TimeStamp(samplesElement, "StartDrillingTime", out startTime))
			{
				continue;
			}
			DateTime endTime;
			if (!PileUtil.TimeStamp(samplesElement, "EndDrillingTime", out endTime) || !drillingPlan.ResultsAlreadyStored(sampleContainer.ManufacturerID, startTime, endTime, ref storedResult))
			{
				continue;
			}
			return true;
		}
		return false;
	}

	internal List<PilePlan> Run()
	{
		// Receives whichever result ResultsAlreadyStored finds in the Road branch, so it can still
		// be linked as a helper pile.
		PileResult storedResult = null;
		// These three are filled by Drillhole.GetPropertiesFromVector for each planned hole and
		// reused across holes.
		double inclination = 0.0;
		double bearing = 0.0;
		double halfSlopeDistance = 0.0;
		XmlDocument hoPoints = new XmlDocument();
		// With no resolver the document loads without resolving external resources.
		hoPoints.XmlResolver = null;
		hoPoints.Load(_fileName);
		// These are the document's own children, so the branch below is chosen by the root
		// element's name.
		XmlNodeList documents = hoPoints.ChildNodes;
		List<PilePlan> piles = new List<PilePlan>();
		foreach (XmlNode document in documents)
		{
			if (document.Name == "Document")
			{
				// A new profile view is created in the static members, and the vertical alignment
				// is added under it. The horizontal alignment is read from the view itself.
				ProfileView profileView = _project.GetMemberContainer(MandatoryContainers.StaticMembers).Add(typeof(ProfileView)) as ProfileView;
				Brimeto.Vce.Alignment.VerticalAlignment va = (Brimeto.Vce.Alignment.VerticalAlignment)profileView.Add(typeof(Brimeto.Vce.Alignment.VerticalAlignment));
				_importedFile.RelatedObjects.Add(profileView.SerialNumber);
				HorizontalAlignment hoi = profileView.HorizontalAlignment;
				TunnelCorridor tunnelCorridor = _project.GetMemberContainer(MandatoryContainers.StaticMembers).Add(typeof(TunnelCorridor)) as TunnelCorridor;
				_importedFile.RelatedObjects.Add(((Corridor.Corridor)tunnelCorridor).SerialNumber);
				// The file must contain a Section element. Its text names both alignments and is
				// appended to the corridor's name.
				string section = hoPoints.GetElementsByTagName("Section")[0].InnerText;
				((AlignmentBase)va).Name = section;
				((AlignmentBase)hoi).Name = section;
				((Corridor.Corridor)tunnelCorridor).Name += section;
				// One tunnel with one layer is created. Each FACEPoint station below adds a
				// template to that layer.
				Tunnel tunnel = ((Corridor.Corridor)tunnelCorridor).GetOrCreateTunnelCollection.CreateNewTunnel(StringTable.TunnelImporter_TunnelDefaultName);
				_importedFile.RelatedObjects.Add(((SnapInTransact)tunnel).SerialNumber);
				TunnelLayer tl = ((TunnelBase)tunnel).GetOrCreateLayer;
				_importedFile.RelatedObjects.Add(((SnapInTransact)tl).SerialNumber);
				((Corridor.Corridor)tunnelCorridor).HorizontalAlignmentSerialNumber = ((AlignmentBase)hoi).SerialNumber;
				((Corridor.Corridor)tunnelCorridor).VerticalAlignmentSerialNumber = ((AlignmentBase)va).SerialNumber;
				// These live outside the station loop, so a station with no usable Spec keeps the
				// previous station's profile type.
				string profileType = string.Empty;
				double baseOffset = 0.0;
				double drawingAzimuth = 0.0;
				IredesTunnelContourReader provider = new IredesTunnelContourReader(new FileInfo(_fileName).DirectoryName, _importedFile, tunnel);
				List<StationRotationValueRow> rotationTable = new List<StationRotationValueRow>();
				List<Point3D> points = new List<Point3D>();
				// Every FACEPoint in the whole document is taken in document order. Each one gives
				// a rotation row, a vertical point at its station and a contour template.
				foreach (XmlElement station in hoPoints.GetElementsByTagName("FACEPoint"))
				{
					GetPoint(station, out var point, out var stationValue, out var rotation);
					rotationTable.Add(new StationRotationValueRow(stationValue, rotation));
					va.AppendVPI(new HorizontalDistance(stationValue), new Elevation(point.Z));
					// The first station sets the horizontal alignment's start location and
					// station.
					if (points.Count == 0)
					{
						hoi.ReferenceLocation = point;
						hoi.ReferenceStation = stationValue;
					}
					GetContourInformation(ref profileType, ref baseOffset, ref drawingAzimuth, station);
					tl.AddTemplate(stationValue, provider.Provide(profileType));
					points.Add(point);
				}
				((TunnelBase)tunnel).RotationTable = new TunnelStationRotationValueTable(rotationTable.ToArray());
				// The horizontal alignment is built as straight lines between consecutive points,
				// so three points give two lines and one point gives none.
				for (int k = 0; k < points.Count - 1; k += 1)
				{
					Vector3D direction = points[k + 1] - points[k];
					// Zeroing Z makes the bearing and the length plan-view values only. A step of
					// (3, 4, 2) gives a line of length 5.
					direction.Z = 0.0;
					hoi.AppendLine(new Bearing(direction.Angle), (Distance)direction.Length2D);
				}
				((Corridor.Corridor)tunnelCorridor).AddTemplate("", hoi.ReferenceStation);
			}
			else if (document.Name == "Drillholes")
			{
				// The plan is named after the first Section text if it is not blank. Otherwise it
				// uses the file name without its extension.
				string name = Path.GetFileNameWithoutExtension(_fileName);
				XmlNodeList projectXmlNodeList = hoPoints.GetElementsByTagName("Section");
				if (projectXmlNodeList != null && projectXmlNodeList.Count > 0)
				{
					string projectName = projectXmlNodeList[0].InnerText;
					if (!string.IsNullOrWhiteSpace(projectName))
					{
						name = projectName;
					}
				}
				IMemberManagement mm = _project.GetMemberContainer(MandatoryContainers.StaticMembers);
				DrillholePlanGeneral drillholePlan = mm.Add(typeof(DrillholePlanGeneral)) as DrillholePlanGeneral;
				DrillholeSettingsClassBase settings = drillholePlan.Settings;
				// These three flags are cleared and the settings are then assigned back to the
				// plan.
				settings.SubDrillIncPercentage = false;
				settings.BlastIncludeConstant = false;
				settings.SplitIncludeConstant = false;
				drillholePlan.Settings = settings;
				// The name is made unique within the static members.
				drillholePlan.Name = DrillholePlanContainer.GetUniqueName(name, mm);
				_importedFile.RelatedObjects.Add(drillholePlan.SerialNumber);
				// Only DrillHole children of the first DrillholePlanRules element are read. The
				// file must contain such an element.
				foreach (XmlNode currentType in hoPoints.GetElementsByTagName("DrillholePlanRules")[0])
				{
					if (!(currentType.Name == "DrillHole"))
					{
						continue;
					}
					string holeName = string.Empty;
					string id = string.Empty;
					// A hole whose HoleType is neither "split" nor "blast" (compared ignoring
					// case) stays Type_IntoBedrock.
					DrillholeType type = DrillholeType.Type_IntoBedrock;
					Point3D fhPoint = default(Point3D);
					Point3D ftPoint = default(Point3D);
					// Stays NoData when the hole has no HoleDiameter, and then the diameter step
					// below is skipped.
					double diameter = KofColumn.NoData;
					foreach (XmlNode drillHoleItem in currentType)
					{
						if (drillHoleItem.Name == "OCR")
						{
							id = drillHoleItem.InnerText;
							continue;
						}
						if (drillHoleItem.Name == "Name")
						{
							holeName = drillHoleItem.InnerText;
							continue;
						}
						if (drillHoleItem.Name == "FHPoint")
						{
							fhPoint = GetPoint(drillHoleItem);
							continue;
						}
						if (drillHoleItem.Name == "FTPoint")
						{
							ftPoint = GetPoint(drillHoleItem);
							continue;
						}
						if (drillHoleItem.Name == "HoleType")
						{
							string holeTypeName = drillHoleItem.InnerText;
							if (string.Compare(holeTypeName, "split", ignoreCase: true) == 0)
							{
								type = DrillholeType.Type_Split;
							}
							else if (string.Compare(holeTypeName, "blast", ignoreCase: true) == 0)
							{
								type = DrillholeType.Type_HardRock;
							}
							continue;
						}
						if (drillHoleItem.Name == "HoleDiameter")
						{
							// The value is divided by 1000, so 64 becomes 0.064.
							diameter = Convert.ToDouble(drillHoleItem.InnerText, numberFormatInfo) / 1000.0;
						}
					}
					Drillhole drillholeVDH = (Drillhole)drillholePlan.Add(typeof(Drillhole));
					_importedFile.RelatedObjects.Add(drillholeVDH.SerialNumber);
					// The OCR text only proposes an ID. The plan turns it into one that is unique
					// among its holes.
					drillholeVDH.ID = drillholePlan.GetUniqueHoleID(id);
					drillholeVDH.Name = holeName;
					drillholeVDH.UserEntered = true;
					// Only a diameter that is not NaN is applied. It also sets the per-type
					// diameter on the settings object and switches the plan to rebuild from all
					// drillholes.
					if (!double.IsNaN(diameter))
					{
						drillholeVDH.UserEntered = true;
						drillholeVDH.Diameter = diameter;
						switch (type)
						{
						case DrillholeType.Type_HardRock:
							settings.BlastDiameter = diameter;
							break;
						case DrillholeType.Type_Split:
							settings.SplitDiameter = diameter;
							break;
						}
						drillholePlan.RebuildMethod = SurfaceRebuildMethod.Method_AllDrillholes;
					}
					// Inclination, bearing and half slope distance come from the vector from the
					// FHPoint to the FTPoint. The hole is then initialised from the FTPoint with
					// those values.
					Drillhole.GetPropertiesFromVector(ftPoint - fhPoint, ref inclination, ref bearing, ref halfSlopeDistance);
					drillholeVDH.Initialize(type, ftPoint, inclination, bearing, halfSlopeDistance);
				}
				continue;
			}
			if (document.Name == "Machine")
			{
				WorldView worldView = _project.GetMemberContainer(MandatoryContainers.StaticMembers) as WorldView;
				string drillPlanName = string.Empty;
				DrillholePlanContainer container = null;
				// The plan name is the first text of a DrillHolesList child. The first name that
				// matches an existing plan stops the search.
				foreach (XmlElement ending in document.ChildNodes)
				{
					if (!ending.Name.Equals("DrillHolesList"))
					{
						continue;
					}
					drillPlanName = ending.FirstChild.Value;
					container = DrillholePlanContainer.FindDrillPlan(worldView, drillPlanName);
					if (container != null)
					{
						break;
					}
				}
				// With no match, the file name is used instead. A trailing "Sequence", in any
				// letter case, is removed, so "Bench7Sequence" looks for "Bench7".
				if (container == null)
				{
					drillPlanName = Path.GetFileNameWithoutExtension(_fileName);
					if (drillPlanName.EndsWith("Sequence", ignoreCase: true, CultureInfo.InvariantCulture))
					{
						string localName = drillPlanName.Substring(0, drillPlanName.Length - "Sequence".Length);
						if (localName.EndsWith("Dhid") || localName.EndsWith("DHID"))
						{
							drillPlanName = localName.Substring(0, localName.Length - 1);
						}
					}
					container = DrillholePlanContainer.FindDrillPlan(worldView, drillPlanName);
				}
				// If no plan matches either name, a new one is created with the same three
				// settings flags cleared as in the Drillholes branch.
				if (container == null)
				{
					container = worldView.Add(typeof(DrillholePlanGeneral)) as DrillholePlanGeneral;
					DrillholeSettingsClassBase settings2 = container.Settings;
					settings2.SubDrillIncPercentage = false;
					settings2.BlastIncludeConstant = false;
					settings2.SplitIncludeConstant = false;
					container.Settings = settings2;
					container.Name = drillPlanName;
					_importedFile.RelatedObjects.Add(((SnapInTransact)container).SerialNumber);
				}
				// Each Procedure under the first Programmed_Procedures element supplies the
				// machine, operator and time span shared by all its DrillHole children.
				foreach (XmlElement programLog in hoPoints.GetElementsByTagName("Programmed_Procedures")[0])
				{
					if (programLog.Name != "Procedure")
					{
						continue;
					}
					string operatorFirstName = programLog.GetAttribute("OperatorFirstName");
					string operatorLastName = programLog.GetAttribute("OperatorLastName");
					string machineName = programLog.GetAttribute("MachineName");
					// A procedure without a Start or End element keeps DateTime.MinValue for that
					// time.
					DateTime startTime = DateTime.MinValue;
					DateTime endTime = DateTime.MinValue;
					foreach (XmlElement field in programLog)
					{
						if (field.Name == "Start")
						{
							startTime = ParseTimeStamp(field.InnerText);
						}
						else if (field.Name == "End")
						{
							endTime = ParseTimeStamp(field.InnerText);
						}
					}
					foreach (XmlElement hole in programLog)
					{
						if (hole.Name != "DrillHole")
						{
							continue;
						}
						string holeName = string.Empty;
						string holeId = string.Empty;
						string remark = string.Empty;
						Point3D fromPoint = default(Point3D);
						Point3D toPoint = default(Point3D);
						DrillholeType type = DrillholeType.Type_IntoBedrock;
						// Zero means no HoleDiameter was found. Only a positive value is copied to
						// the result.
						double diameter = 0.0;
						List<string> strataList = new List<string>();
						List<double> elevationList = new List<double>();
						foreach (XmlNode drillHoleItem in hole)
						{
							if (drillHoleItem.Name == "OCR")
							{
								holeId = drillHoleItem.InnerText;
								continue;
							}
							if (drillHoleItem.Name == "Name")
							{
								holeName = drillHoleItem.InnerText;
								continue;
							}
							if (drillHoleItem.Name == "Notes")
							{
								remark = drillHoleItem.InnerText;
								continue;
							}
							if (drillHoleItem.Name == "FHPoint")
							{
								fromPoint = GetPoint(drillHoleItem);
								continue;
							}
							if (drillHoleItem.Name == "FTPoint")
							{
								toPoint = GetPoint(drillHoleItem);
								continue;
							}
							if (drillHoleItem.Name == "HoleType")
							{
								string holeTypeName = drillHoleItem.InnerText;
								if (string.Compare(holeTypeName, "split", ignoreCase: true) == 0)
								{
									type = DrillholeType.Type_Split;
								}
								else if (string.Compare(holeTypeName, "blast", ignoreCase: true) == 0)
								{
									type = DrillholeType.Type_HardRock;
								}
								continue;
							}
							if (drillHoleItem.Name == "HoleDiameter")
							{
								diameter = Convert.ToDouble(drillHoleItem.InnerText, numberFormatInfo) / 1000.0;
							}
							else if (drillHoleItem.Name == "StrataLayers")
							{
								AddStrataLayers(drillHoleItem, ref strataList, ref elevationList);
							}
						}
						// The OCR text is the ID. When it is empty and a name exists, the name is
						// used instead.
						string actualId = ((string.IsNullOrEmpty(holeId) && !string.IsNullOrEmpty(holeName)) ? holeName : holeId);
						bool holeResultAlreadyStored = false;
						// A result counts as already imported when the plan holds one with this ID
						// and exactly the same start and end times. Re-importing the same file
						// therefore adds nothing.
						foreach (DrillholeResult item in container.DrillholeResultWithId(actualId))
						{
							if (startTime.Equals(item.StartDrillTime) && endTime.Equals(item.EndDrillTime))
							{
								holeResultAlreadyStored = true;
								break;
							}
						}
						if (!holeResultAlreadyStored)
						{
							DrillholeResult drillholeResult = (DrillholeResult)container.Add(typeof(DrillholeResult));
							_importedFile.RelatedObjects.Add(drillholeResult.SerialNumber);
							drillholeResult.MachineName = machineName;
							drillholeResult.OperatorFirstName = operatorFirstName;
							drillholeResult.OperatorLastName = operatorLastName;
							// Strata are set only when the hole had at least one StrataLayers
							// entry.
							if (strataList.Count > 0)
							{
								drillholeResult.StrataLayers = strataList;
								drillholeResult.StrataElevation = elevationList;
							}
							drillholeResult.ID = actualId;
							drillholeResult.Name = holeName;
							drillholeResult.Notes = remark;
							drillholeResult.Layer = container.Settings.DefaultLayer;
							drillholeResult.StartPoint = fromPoint;
							drillholeResult.EndPoint = toPoint;
							drillholeResult.StartDrillTime = startTime;
							drillholeResult.EndDrillTime = endTime;
							drillholeResult.DrillholeType = type;
							if (diameter > 0.0)
							{
								drillholeResult.Diameter = diameter;
							}
						}
					}
				}
				continue;
			}
			if (document.Name == "Road")
			{
				WorldView worldView2 = _project.GetMemberContainer(MandatoryContainers.StaticMembers) as WorldView;
				// The concordance maps serial numbers back to objects, so the first as-built pile
				// of a layer can be looked up from its number.
				Concordance concordance = (Concordance)((Project)_project).Concordance;
				// Each Header under the first Road element describes one pile plan. The name comes
				// from the Name attribute, or from Comment when Name is blank. A header with both
				// blank is skipped.
				foreach (XmlElement roadElement in hoPoints.GetElementsByTagName("Road")[0])
				{
					if (roadElement.Name != "Header")
					{
						continue;
					}
					string roadName = roadElement.GetAttribute("Name");
					if (roadName.Trim().Length < 1)
					{
						roadName = roadElement.GetAttribute("Comment");
						if (roadName.Trim().Length < 1)
						{
							continue;
						}
					}
					PilePlan roadPlan = PilePlan.FindPilePlan(worldView2, roadName);
					// A plan is created only when none is found and the name is unique. If
					// validation rejects the creation, the header is skipped.
					if (roadPlan == null && PilePlan.IsUniqueName(roadName, null, worldView2))
					{
						try
						{
							roadPlan = worldView2.Add(typeof(PilePlan)) as PilePlan;
							roadPlan.Name = roadName;
						}
						catch (ValidationResultsException)
						{
							continue;
						}
					}
					if (roadPlan == null)
					{
						continue;
					}
					// Each plan appears once in the returned list, even when several headers name
					// it.
					if (!piles.Contains(roadPlan))
					{
						piles.Add(roadPlan);
					}
					foreach (XmlElement layerHeader in roadElement)
					{
						if (!(layerHeader.Name == "LayersHeaders"))
						{
							continue;
						}
						// Collects the results of this layer, both new and already stored, so
						// helper piles can be linked after the stations are read.
						List<PileResult> roadSectionsSimplyLayer = new List<PileResult>();
						bool layerIsHelper = false;
						string layerMachineName = layerHeader.GetAttribute("MachineName");
						string layerOperatorFirstName = layerHeader.GetAttribute("OperatorFirstName");
						string layerOperatorLastName = layerHeader.GetAttribute("OperatorLastName");
						string layerName = layerHeader.GetAttribute("Name");
						// The Cars attribute, false when absent, decides whether the layer is
						// treated as continuous flight auger.
						PileUtil.Bool(layerHeader, "Cars", defaultTrue: false, out var layerContinuousAuger);
						bool closeLastPile = false;
						// Once this becomes false, every later Sections element of this layer is
						// skipped.
						bool ownsPile = true;
						int discardIndex = 0;
						uint discardLayerId = 0u;
						// Zero means the plan has no as-built pile for this layer yet.
						uint lastPile = roadPlan.FindFirstAsBuiltPile(layerName);
						PileResult previousPile = ((lastPile == 0) ? null : (concordance[lastPile] as PileResult));
						// If the existing pile's drill samples match the ones in this layer
						// header, the pile is not compared with the new stations.
						if (previousPile != null && DrillSamplesAlreadyImported(roadPlan, previousPile, layerHeader))
						{
							previousPile = null;
						}
						foreach (XmlElement station in layerHeader)
						{
							if (!ownsPile)
							{
								continue;
							}
							if (station.Name == "Sections")
							{
								double rotation = 0.0;
								PileUtil.Double(station, "Distance", out rotation);
								double helperStationLength = 22.0;
								// A Sections element without a HelperFLightAuger value is skipped.
								// The value read here becomes the pile length for auger layers.
								if (!PileUtil.Double(station, "HelperFLightAuger", out helperStationLength))
								{
									continue;
								}
								DateTime startPilingTime;
								DateTime endPilingTime;
								DateTime startDrillTime;
								DateTime endDrillTime;
								// Auger layers need all four timestamps. Other layers need only
								// the piling times, and their drill times are set to MinValue.
								if (layerContinuousAuger)
								{
									if (!PileUtil.TimeStamp(station, "EndPilingTime", out endPilingTime) || !PileUtil.TimeStamp(station, "StartPilingTime", out startPilingTime) || !PileUtil.TimeStamp(station, "StartDrillTime", out startDrillTime) || !PileUtil.TimeStamp(station, "EndDrillTime", out endDrillTime))
									{
										continue;
									}
								}
								else
								{
									startDrillTime = (endDrillTime = DateTime.MinValue);
									if (!PileUtil.TimeStamp(station, "StartPilingTime", out startPilingTime) || !PileUtil.TimeStamp(station, "EndPilingTime", out endPilingTime))
									{
										continue;
									}
								}
								// A station whose piling times are already stored for this layer
								// name is not created again. The stored result still takes part in
								// helper linking, and no further discarding is done against the
								// old pile.
								if (roadPlan.ResultsAlreadyStored(layerName, startPilingTime, endPilingTime, ref storedResult))
								{
									roadSectionsSimplyLayer.Add(storedResult);
									previousPile = null;
									continue;
								}
								PileUtil.Bool(station, "Continuous", defaultTrue: false, out layerIsHelper);
								Point3D startPoint = Point3D.Undefined;
								Point3D endPoint = Point3D.Undefined;
								// Stays NoData unless a MaxDrift element supplies both Distance
								// and BlowsQuantity.
								double intervalDistance = KofColumn.NoData;
								int blowsQuantity = 0;
								List<DateTime> blowsList = new List<DateTime>();
								List<double> blowsDepth = new List<double>();
								string remark = string.Empty;
								Point3D startDrillingPoint = Point3D.Undefined;
								Point3D endDrillingPoint = Point3D.Undefined;
								foreach (XmlElement pileInnerElements in station)
								{
									switch (pileInnerElements.Name)
									{
									case "Name":
										remark = pileInnerElements.InnerText;
										continue;
									case "InitialPoint":
									case "InitialPointErr":
										startPoint = PileUtil.Point(pileInnerElements);
										continue;
									case "EndPoint":
									case "EndPointErr":
										endPoint = PileUtil.Point(pileInnerElements);
										continue;
									case "PositionErr":
										startDrillingPoint = PileUtil.Point(pileInnerElements);
										continue;
									case "FinalPositionErr":
										endDrillingPoint = PileUtil.Point(pileInnerElements);
										continue;
									// Blows are read only when the element has both a Distance and
									// a BlowsQuantity. Each blow child needs both a UTC timestamp
									// and a depth, or it is skipped.
									case "MaxDrift":
										if (PileUtil.Double(pileInnerElements, "Distance", out intervalDistance) && PileUtil.Int(pileInnerElements, "BlowsQuantity", out blowsQuantity))
										{
											foreach (XmlElement blow in pileInnerElements)
											{
												if (PileUtil.TimeStamp(blow, "TimeStampUTC", out var blowTime) && PileUtil.Double(blow, "Depth", out var distance))
												{
													blowsList.Add(blowTime);
													blowsDepth.Add(distance);
												}
											}
										}
										continue;
									}
								}
								// A result is created only when both the initial point and the end
								// point are full 3D points.
								if (startPoint.Is3D && endPoint.Is3D)
								{
									// Compares the existing as-built pile with this station: an
									// older drill start discards the old piles, a newer one marks
									// the new result as discarded, and an equal one stops the
									// layer.
									if (previousPile != null)
									{
										// All as-built piles of this layer name are discarded
										// under one new discard ID, numbered 0, 1, 2 and so on.
										// The loop fetches the first pile again after each discard
										// until the lookup returns zero.
										if (previousPile.StartDrillTime.CompareTo(startPilingTime) < 0)
										{
											int discardedCount = 0;
											discardLayerId = previousPile.PilePlan.getNewDiscardedID();
											while (previousPile != null)
											{
												PileResult discardedPile = ((lastPile == 0) ? null : (concordance[lastPile] as PileResult));
												if (discardedPile != null)
												{
													discardedPile.Discard(discardLayerId, discardedCount++);
												}
												lastPile = roadPlan.FindFirstAsBuiltPile(layerName);
												previousPile = ((lastPile == 0) ? null : (concordance[lastPile] as PileResult));
											}
										}
										else
										{
											DateTime dateTime = previousPile.StartDrillTime;
											// The existing pile started drilling after this
											// station's piling began. The new result is created
											// but discarded under a fresh discard ID.
											if (dateTime.CompareTo(startPilingTime) > 0)
											{
												discardLayerId = previousPile.PilePlan.getNewDiscardedID();
												closeLastPile = true;
											}
											else
											{
												// Equal times: the existing pile is kept, no result
												// is created, and the rest of the layer is skipped.
												ownsPile = false;
											}
										}
									}
									if (ownsPile)
									{
										PileResult result = (PileResult)roadPlan.Add(typeof(PileResult));
										roadSectionsSimplyLayer.Add(result);
										result.SourceFileName = _fileName;
										result.MachineName = layerMachineName;
										result.OperatorFirstName = layerOperatorFirstName;
										result.OperatorLastName = layerOperatorLastName;
										result.Name = layerName;
										// The Distance attribute is stored as rotation after
										// scaling by the GonToDeg factor.
										result.Rotation = rotation * KofWriter.KofFeature.GonToDeg;
										Pile pileRadical = roadPlan.FindPileWithName(layerName);
										// The manufacturer ID is copied from the planned pile with
										// the same name, or left empty when there is none.
										result.ManufacturerID = ((pileRadical == null) ? string.Empty : pileRadical.ManufacturerID);
										result.isContinuousFlightAuger = layerContinuousAuger;
										result.StartPoint = startPoint;
										result.EndPoint = endPoint;
										result.StartPilingTime = startPilingTime;
										result.EndPilingTime = endPilingTime;
										result.Notes = remark;
										result.StartDrillingPoint = startDrillingPoint;
										result.StartDrillTime = startDrillTime;
										result.EndDrillingPoint = endDrillingPoint;
										result.EndDrillTime = endDrillTime;
										result.MaxBlows = blowsQuantity;
										result.IntervalDistance = intervalDistance;
										result.SetBlows(blowsList, blowsDepth);
										result.HelperEmbeddedLength = 0.0;
										result.isHelper = layerIsHelper;
										if (closeLastPile)
										{
											result.Discard(discardLayerId, discardIndex++);
										}
										// Non-auger piles, and auger piles without a positive
										// helper length, take the 3D distance between the two
										// points. A start at (0,0,10) and an end at (0,0,4) give
										// 6.
										result.InitialLength = ((!layerContinuousAuger || helperStationLength <= 0.0) ? Line3D.Length(ref startPoint, ref endPoint) : helperStationLength);
										// The display line starts at the end point and runs along
										// the result's downward vector for the initial length.
										Vector3D direction = result.DownwardVector();
										direction.Length = result.InitialLength;
										result.DisplayStartPoint = endPoint;
										result.DisplayEndPoint = endPoint + direction;
									}
									// The helper flag is read again for each station, so it does
									// not carry over to the next created pile.
									layerIsHelper = false;
								}
							}
						}
						// After sorting, each helper result becomes the HelperPile of the result
						// just before it. In [A, B(helper), C], only A gets a helper, namely B.
						if (roadSectionsSimplyLayer.Count > 1)
						{
							roadSectionsSimplyLayer.Sort(new AsBuiltPileComparer());
							PileResult previousResult = roadSectionsSimplyLayer[0];
							Vector3D offSet = new Vector3D(roadSectionsSimplyLayer[0].StartPoint, roadSectionsSimplyLayer[0].EndPoint);
							offSet.Normalize();
							roadSectionsSimplyLayer.RemoveAt(0);
							foreach (PileResult step in roadSectionsSimplyLayer)
							{
								if (previousResult != null && step.isHelper)
								{
									previousResult.HelperPile = step;
								}
								previousResult = step;
							}
						}
						roadSectionsSimplyLayer.Clear();
					}
				}
				continue;
			}
			if (!(document.Name == "OperationLog"))
			{
				continue;
			}
			WorldView worldView3 = _project.GetMemberContainer(MandatoryContainers.StaticMembers) as WorldView;
			// Each Header under the first OperationLog element gets its plan the same way as in
			// the Road branch, then receives one new MachineOperationLog.
			foreach (XmlElement element2 in hoPoints.GetElementsByTagName("OperationLog")[0])
			{
				if (element2.Name != "Header")
				{
					continue;
				}
				string roadName2 = element2.GetAttribute("Name");
				if (roadName2.Trim().Length < 1)
				{
					roadName2 = element2.GetAttribute("Comment");
					if (roadName2.Trim().Length < 1)
					{
						continue;
					}
				}
				PilePlan roadPlan2 = PilePlan.FindPilePlan(worldView3, roadName2);
				if (roadPlan2 == null && PilePlan.IsUniqueName(roadName2, null, worldView3))
				{
					try
					{
						roadPlan2 = worldView3.Add(typeof(PilePlan)) as PilePlan;
						roadPlan2.Name = roadName2;
					}
					catch (ValidationResultsException)
					{
						continue;
					}
				}
				if (roadPlan2 == null)
				{
					continue;
				}
				if (!piles.Contains(roadPlan2))
				{
					piles.Add(roadPlan2);
				}
				string operatorFirstName2 = string.Empty;
				string operatorLastName = string.Empty;
				string machStr = string.Empty;
				// Before any PeriodData is read, the start time is the current time and the
				// durations are zero. A header with no PeriodData keeps these values.
				DateTime startTime2 = DateTime.Now;
				TimeSpan totalUpTime = new TimeSpan(0L);
				TimeSpan WorkingTime = new TimeSpan(0L);
				TimeSpan totalWaitingTime = new TimeSpan(0L);
				TimeSpan totalIdleTime = new TimeSpan(0L);
				foreach (XmlElement periodData in element2)
				{
					// Within OperatorData, Comment fills the last name, Name fills the machine
					// name and FirstName fills the first name.
					if (periodData.Name == "OperatorData")
					{
						foreach (XmlNode nameAndComment in periodData)
						{
							if (nameAndComment.Name == "Comment")
							{
								operatorLastName = nameAndComment.InnerText;
							}
							else if (nameAndComment.Name == "Name")
							{
								machStr = nameAndComment.InnerText;
							}
							else if (nameAndComment.Name == "FirstName")
							{
								operatorFirstName2 = nameAndComment.InnerText;
							}
						}
					}
					else if (periodData.Name == "PeriodData")
					{
						PileUtil.TimeStamp(periodData, "StartPilingTime", out startTime2);
						PileUtil.TimeSpan(periodData, "TotalUpTime", out totalUpTime);
						PileUtil.TimeSpan(periodData, "WorkingTime", out WorkingTime);
						PileUtil.TimeSpan(periodData, "TotalWaitingTime", out totalWaitingTime);
						PileUtil.TimeSpan(periodData, "TotalIdleTime", out totalIdleTime);
					}
				}
				MachineOperationLog LogOP = (MachineOperationLog)roadPlan2.Add(typeof(MachineOperationLog));
				LogOP.MachineName = machStr;
				LogOP.OperatorFirstName = operatorFirstName2;
				LogOP.OperatorLastName = operatorLastName;
				LogOP.StartTime = startTime2;
				LogOP.TotalUpTime = totalUpTime;
				LogOP.WorkingTime = WorkingTime;
				// The total waiting time is stored as the log's navigation time.
				LogOP.NavigationTime = totalWaitingTime;
				LogOP.IdleTime = totalIdleTime;
			}
		}
		// Drillhole and tunnel objects are not part of this list. They are reached through
		// RelatedObjects.
		return piles;
	}

	/// <summary>
	/// Every child element adds one name and one elevation in the same order, so the two lists stay
	/// aligned by index. Each Value must parse with "." as the decimal separator.
	/// </summary>
	private void AddStrataLayers(XmlNode node, ref List<string> strataList, ref List<double> elevationList)
	{
		foreach (XmlElement item in node)
		{
			strataList.Add(item.GetAttribute("Name"));
			double elevation = Convert.ToDouble(item.GetAttribute("Value"), numberFormatInfo);
			elevationList.Add(elevation);
		}
	}

	/// <summary>
	/// Reads E into the Y coordinate, H into X and Z into Z. Missing coordinates stay NoData, and
	/// other children are ignored.
	/// </summary>
	private Point3D GetPoint(XmlNode node)
	{
		double y = KofColumn.NoData;
		double x = KofColumn.NoData;
		double z = KofColumn.NoData;
		foreach (XmlNode coord in node)
		{
			if (coord.Name == "E")
			{
				y = Convert.ToDouble(coord.InnerText, numberFormatInfo);
			}
			else if (coord.Name == "H")
			{
				x = Convert.ToDouble(coord.InnerText, numberFormatInfo);
			}
			else if (coord.Name == "Z")
			{
				z = Convert.ToDouble(coord.InnerText, numberFormatInfo);
			}
		}
		return new Point3D(x, y, z);
	}

	/// <summary>
	/// Takes the first descendant of each tag, so the element must contain Pt with E, H and Z, plus
	/// Rotation and Length.
	/// </summary>
	private void GetPoint(XmlElement element, out Point3D point, out double sta, out double rotation)
	{
		XmlElement ptNode = (XmlElement)element.GetElementsByTagName("Pt")[0];
		double y = Convert.ToDouble(ptNode.GetElementsByTagName("E")[0].InnerText, numberFormatInfo);
		double x = Convert.ToDouble(ptNode.GetElementsByTagName("H")[0].InnerText, numberFormatInfo);
		double elevation = Convert.ToDouble(ptNode.GetElementsByTagName("Z")[0].InnerText, numberFormatInfo);
		// Multiplying by π/200 turns gon into radians, so 100 becomes π/2.
		rotation = Convert.ToDouble(element.GetElementsByTagName("Rotation")[0].InnerText, numberFormatInfo) * Math.PI / 200.0;
		point = new Point3D(x, y, elevation);
		// The Length value is used as the station along the alignment.
		sta = Convert.ToDouble(element.GetElementsByTagName("Length")[0].InnerText, numberFormatInfo);
	}

	/// <summary>
	/// Each value is overwritten only when exactly one matching node exists. Otherwise the caller's
	/// values, usually from the previous station, are left as they are.
	/// </summary>
	private void GetContourInformation(ref string profileType, ref double baseOffset, ref double drawingAzimuth, XmlElement station)
	{
		XmlNodeList specification = station.GetElementsByTagName("Spec");
		// A station without a Spec element changes nothing.
		if (specification.Count <= 0)
		{
			return;
		}
		XmlElement specificationElement = (XmlElement)specification[0];
		XmlNodeList typeNodes = specificationElement.GetElementsByTagName("Type");
		XmlNodeList baseOffsNodes = specificationElement.GetElementsByTagName("BaseOffs");
		XmlNodeList drawAzimNodes = specificationElement.GetElementsByTagName("DrawAzim");
		if (typeNodes.Count == 1)
		{
			profileType = typeNodes[0].InnerText;
		}
		if (baseOffsNodes.Count == 1)
		{
			baseOffset = Convert.ToDouble(baseOffsNodes[0].InnerText, numberFormatInfo);
		}
		if (drawAzimNodes.Count == 1)
		{
			drawingAzimuth = Convert.ToDouble(drawAzimNodes[0].InnerText, numberFormatInfo);
		}
	}
}
