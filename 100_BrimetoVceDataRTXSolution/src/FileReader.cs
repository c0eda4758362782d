/*
 * Imports an XML position-solution file into a project as a raw coordinate data block and turns
 * its records into position-solution coordinates. RTXImportFile parses the file with XPath and
 * returns one PointRecord per EPOCH record. A FINAL record instead fills the shared
 * PositionSolutionFileInformation with the raw coordinate, frame and epoch. Read creates the data
 * block, PointsImportFile turns each record into an RDPositionSolution through
 * ImportPositionSolution, and the block is then processed. CanImport runs the same parser with no
 * file information and no data block, as a dry run. Import messages go to the import information
 * object, and progress goes to the progress delegate, when these have been set.
 */
using System;
using System.Xml;
using System.IO;
using System.Runtime.InteropServices;
using System.Xml.XPath;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.Import;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Core.Components;
using Brimeto.Geodetic.Math;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.CoreX.CSD;
using Brimeto.Vce.Coordinates.CoordinateSystemDefinition;
using Brimeto.Vce.Interfaces.Units;

namespace Brimeto.Vce.Data.RTXSolution
{
	/// <summary>
	/// Class <c>FileReader</c> reads files created by RTX Point Solution Utility program.
	/// </summary>
	public class FileReader
	{
		/// <summary>
		/// Full path of the file being read; it is also registered with the import information and
		/// used to compute the data block's unique ID.
		/// </summary>
		private readonly string _importedFileName;
		private readonly Project _project;
		/// <summary>
		/// Optional progress callback; SetProgressBar ignores progress while it is null.
		/// </summary>
		private SetProgress _progressWindowSetter;
		/// <summary>
		/// Import log target; only the first non-null value assigned through ImportInformation is
		/// kept.
		/// </summary>
		private IImportInformation _importInformation;
		private ICoordinateSystemUI CSDImportDlgs;
		/// <summary>
		/// Data block created by Read; it stays null during CanImport and is reset to null when
		/// processing fails.
		/// </summary>
		private CoordDataBlock _rawData;
		/// <summary>
		/// Set to true when the last EPOCH record's CoordinateSystem element has a Type attribute
		/// of "UTC".
		/// </summary>
		private bool _isHFile;
		public SetProgress Progress
		{
			set
			{
				_progressWindowSetter = value;
			}
		}

		public IImportInformation ImportInformation
		{
			set
			{
				// Null assignments are ignored, and later assignments never replace the first
				// object, so the file name is added to the log only once.
				if (value != null)
				{
					if (_importInformation == null)
					{
						_importInformation = value;
						_importInformation.AddFile(_importedFileName);
					}
				}
			}
		}

		/// <summary>
		/// Maps coordinate system names, as they appear in the file, to EPSG identifier strings.
		/// ImportPositionSolution checks a name against this table only when no transformation to a
		/// global frame happened. Field initializers run before either constructor body, so the
		/// single-argument constructor replaces this table with its own.
		/// </summary>
		readonly System.Collections.Generic.Dictionary<string, string> _mCSDCoordSystemNames = new System.Collections.Generic.Dictionary<string, string>
		{
			{"State Plane 27, CONUS - US feet", "EPSG::32037"},
			{"State Plane 27, CONUS - US metres", "EPSG::32137"},
			{"State Plane 27, CONUS MODIFIED - US metres", "EPSG::32137"},
			{"State Plane 83, AZ - US feet", "EPSG::32228"},
			{"State Plane 83, AZ - US metres", "EPSG::32228"},
			{"State Plane 83, CO - US feet", "EPSG::32051"},
			{"State Plane 83, CO - US metres", "EPSG::32051"},
			{"State Plane 83, ID - US feet", "EPSG::32061"},
			{"State Plane 83, IL - US metres", "EPSG::32074"},
			{"State Plane 83, IL - US survey feet", "EPSG::32074"},
			{"State Plane 83, IL,IA,MD,MO,NE,UT,WA - US metres", "EPSG::32074"},
			{"State Plane 83, IL,IA,MD,MO,NE,UT,WA - US survey feet", "EPSG::32074"},
			{"State Plane 83, IN - US metres", "EPSG::32059"},
			{"State Plane 83, MD - US feet", "EPSG::32060"},
			{"State Plane 83, MD - US metres", "EPSG::32060"},
			{"State Plane 83, NE - US metres", "EPSG::32070"},
			{"State Plane 83, NE - US survey feet", "EPSG::32070"},
			{"State Plane 83, NY LI - US feet", "EPSG::32055"},
			{"State Plane 83, NY LI - US survey feet", "EPSG::32055"},
			{"State Plane 83, NY,NH,AL,AR,TN - US metres", "EPSG::32114"},
			{"State Plane 83, NY,NH,AL,AR,TN - US survey feet", "EPSG::32114"},
			{"State Plane 83, PA - US feet", "EPSG::32036"},
			{"State Plane 83, SC - US metres", "EPSG::32133"},
			{"State Plane 83, SD,ND,FL,KS,KY,OK,TX - US metres", "EPSG::32140"},
			{"State Plane 83, SD,ND,FL,KS,KY,OK,TX - US survey feet", "EPSG::32140"},
			{"State Plane 83, WI CN - US metres", "EPSG::32054"},
			{"State Plane 83, WV - US feet", "EPSG::32017"}
		};
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="fname">file name to read</param>
		/// <param name="prj">the current project</param>
		/// <param name="importDlgs">coordinate system import dialogs</param>
		public FileReader(string fname, Project prj, ICoordinateSystemUI importDlgs)
		{
			// The project supplies the units used for parsing numbers, the CSD container and the
			// raw data container. All of these are needed by Read and CanImport.
			_project = prj;
			_importedFileName = fname;
			CSDImportDlgs  = importDlgs;
		}
		/// <summary>
		/// Swaps the default name table for one keyed by datum names, and sets no project or import
		/// dialogs.
		/// </summary>
		public FileReader(string fname)
		{
			_mCSDCoordSystemNames = new System.Collections.Generic.Dictionary<string, string>
			{
				{"HP2002 NWTF", "EPSG::4152"},
				{"HPGN NWTF", "EPSG::4149"},
				{"NAD 83 (CORS96)-MIN1500", "EPSG::4152"},
				{"NAD 83 (CORS96)-NCONUS-2011", "EPSG::6789"},
				{"NAD 83 (HARN)", "EPSG::4152"},
				{"NAD 27", "EPSG::4267"},
				{"NAD 83 (CORS96)", "EPSG::4152"},
				{"NAD 83 (PA11)-NCORS96-CONUS-2011", "EPSG::6319"},
				{"NACP NWTF", "EPSG::4759"},
				{"NAD 83 (NATRF95-ITRF96-SR96)", "EPSG::4154"},
				{"NAPGD NWTF", "EPSG::4755"},
				{"NATRF2009 NWTF", "EPSG::4956"},
				{"NAWGD NWTF", "EPSG::4760"},
				{"NAPGN NWTF", "EPSG::4768"},
				{"NATRF2000 NWTF", "EPSG::4951"},
				{"NAD 83 (CORS96) 2.0.0.0", "EPSG::4152"},
				{"NAD 83 (2011)", "EPSG::6318"},
				{"NAD 83 (CORS96)-MIN1200", "EPSG::4152"},
				{"NAD 83", "EPSG::4152"},
				{"NAD 83 (PACP00)", "EPSG::4759"},
				{"NAD 83 (NSRS2007) (Realization of NAD83(2011)) coordinates.", "EPSG::6789"}
			};
			_importedFileName = fname;
		}

		/// <summary>
		/// Read the file and import its position solution into the project.
		/// </summary>
		public void Read()
		{
			PositionSolutionFileInformation positionFileInformation = null;
			System.Collections.Generic.List<PointRecord> pointData = null;
			// The new block stays in the container only if processing succeeds; otherwise it is
			// removed by serial number below.
			var rawDataContainer = RawDataContainer.ProvideRawDataContainer(_project);
			_rawData = (CoordDataBlock)rawDataContainer.Add(typeof(CoordDataBlock));
			_rawData.ControlCoordinates = true;
			_rawData.FileProperties.FullName = _importedFileName;
			// The unique ID is a hash of the file set on the line above, so the file name has to
			// be assigned first.
			_rawData.UniqueID = _rawData.FileProperties.ComputeFileHashCode();
			// This information object is shared: the parser writes header values into it, and
			// PointsImportFile and ImportPositionSolution read them back.
			positionFileInformation = (PositionSolutionFileInformation)_rawData.Add(typeof(PositionSolutionFileInformation));
			pointData = this.RTXImportFile(_importedFileName, positionFileInformation);
			// A false result from processing removes the block, so ImportedFile then returns null.
			if (!this.PointsImportFile(pointData, positionFileInformation))
			{
				rawDataContainer.Remove(_rawData.SerialNumber);
				_rawData = null;
			}
		}
		/// <summary>
		/// Get the imported file
		/// </summary>
		public IImportedFile ImportedFile
		{
			get
			{
				// Returns null until Read has succeeded, and also after a failed Read.
				return _rawData;
			}

		}

		/// <summary>
		/// Check if file can be imported
		/// </summary>
		/// <returns>True if file can be imported</returns>
		public bool CanImport()
		{
			// A null file-information argument makes the parser skip every write into it. _rawData
			// is still null before Read, so no block fields are set either.
			var pointData = RTXImportFile(_importedFileName, null);

			// The file counts as importable only if it has at least one EPOCH record. A null
			// result from any parse failure gives false.
			if (pointData != null && pointData.Count >= 1)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Import & parse proprietary file
		/// </summary>
		/// <param name="file">file name</param>
		/// <param name="solutionFileInfo">solution file information</param>
		/// <returns>List of points</returns>
		private System.Collections.Generic.List<PointRecord> RTXImportFile(string file, PositionSolutionFileInformation solutionFileInfo)
		{
			string sobstotal = null, scorrectionAge = null, sorbitAge = null, sobsUsed = null;
			var positionData = new System.Collections.Generic.List<PointRecord>();

			var settings = new XmlReaderSettings();
			// DTD declarations are ignored rather than processed or rejected, so files that carry
			// a DOCTYPE still load.
			settings.DtdProcessing = DtdProcessing.Ignore;

			var csdAPI = CSDContainer.ProvideCSDContainer(_project);
			var csd = csdAPI.CSD;

			using (var xmlReader = XmlReader.Create(file, settings))
			{
				XPathNavigator navigator;
				try
				{
					navigator = new XPathDocument(xmlReader).CreateNavigator();
					navigator.MoveToFollowing(XPathNodeType.Element);
					var nameSpaces = navigator.GetNamespacesInScope(XmlNamespaceScope.Local);

					var nameSpace = string.Empty;
					// The loop keeps the last namespace declared on the root element. With none
					// declared, the "ns" prefix maps to the empty namespace.
					foreach (var name in nameSpaces.Values)
					{
						nameSpace = name;
					}

					var nsMGR = new XmlNamespaceManager(navigator.NameTable);
					nsMGR.AddNamespace("ns", nameSpace);

					// Every path below is absolute under the RTXPositionSolutionRecords root,
					// qualified with the single namespace chosen above.
					var epochs = navigator.Select("/ns:RTXPositionSolutionRecords/ns:Epochs/ns:Epoch", nsMGR);
					if (epochs == null)
					{
						return null;
					}

					var ppdLevelElement = navigator.SelectSingleNode("/ns:RTXPositionSolutionRecords/ns:PPDLevel", nsMGR);
					if (ppdLevelElement != null)
					{
						// For example, a Number attribute of "3" is placed into the PSU_version
						// resource format string to form PageVersion.
						var level = ppdLevelElement.GetAttribute("Number", nameSpace);
						if (!string.IsNullOrEmpty(level))
						{
							if (solutionFileInfo != null)
							{
								solutionFileInfo.PageVersion = string.Format(AssemblyContext.GetResourceString("PSU_version", true), level);
							}
						}
					}

					var pointName = string.Empty;
					CoordSystem? coordType = null;

					// A non-empty FileDirectory element gives both the point name and a geodetic
					// coordinate type. Otherwise the name comes from RoverInput, and the
					// coordinate type stays null.
					var fileNameElement = navigator.SelectSingleNode("/ns:RTXPositionSolutionRecords/ns:FileDirectory", nsMGR);
					if (fileNameElement != null && !string.IsNullOrEmpty(fileNameElement.Value))
					{
						pointName = fileNameElement.Value;
						coordType = CoordSystem.Geodetic;
					}
					else
					{
						var pointNameElement = navigator.SelectSingleNode("/ns:RTXPositionSolutionRecords/ns:RoverInput", nsMGR);
						if (pointNameElement != null && !string.IsNullOrEmpty(pointNameElement.Value))
						{
							// For example, a RoverInput of "C:\data\site01.T02" gives the point
							// name "site01".
							pointName = Path.GetFileNameWithoutExtension(pointNameElement.Value);
						}
						else
						{
							pointName = string.Empty;
						}
					}

					var startEnd = navigator.SelectSingleNode("/ns:RTXPositionSolutionRecords/ns:Times/ns:StartInterval/ns:StartTime", nsMGR);
					// The StartTime element must carry at least one attribute; its first attribute
					// is read as the start time and its next one as the end time, so attribute
					// order matters. A missing element or empty first attribute rejects the whole
					// file.
					if (startEnd == null || !startEnd.MoveToFirstAttribute() || string.IsNullOrEmpty(startEnd.Value))
					{
						return null;
					}

					if (solutionFileInfo != null)
					{
						// The parsed time is converted to UTC with the machine's time zone rules
						// before it is wrapped as GPS time.
						solutionFileInfo.StartTime = new GPSTime(DateTime.Parse(startEnd.Value).ToUniversalTime());

						// The end-time check happens only when file information is being filled,
						// so CanImport does not require a second attribute.
						if (!startEnd.MoveToNextAttribute() || string.IsNullOrEmpty(startEnd.Value))
						{
							return null;
						}

						solutionFileInfo.EndTime = new GPSTime(DateTime.Parse(startEnd.Value).ToUniversalTime());
					}

					var productsUsed = navigator.SelectSingleNode("/ns:RTXPositionSolutionRecords/ns:RTXProductsUsed", nsMGR);
					if (productsUsed != null)
					{
						if (!string.IsNullOrEmpty(productsUsed.Value))
						{
							var productsThatShouldBeUsed = productsUsed.Value.ToString().Trim();

							sobstotal = productsUsed.GetAttribute("SVCount", nameSpace);
							scorrectionAge = productsUsed.GetAttribute("PageAge", nameSpace);
							sorbitAge = productsUsed.GetAttribute("PageAge", nameSpace);
							sobsUsed = productsUsed.GetAttribute("ObsUsed", nameSpace);

							if (solutionFileInfo != null)
							{
								if (!string.IsNullOrEmpty(productsThatShouldBeUsed))
								{
									if (!string.IsNullOrEmpty(sobstotal))
									{
										if (!string.IsNullOrEmpty(scorrectionAge))
										{
											if (!string.IsNullOrEmpty(sorbitAge))
											{
												if (!string.IsNullOrEmpty(sobsUsed))
												{
													// ObsUsed is set only when the element text and all
													// four attributes are non-empty. With text "X",
													// ObsUsed "12", SVCount "20" and PageAge "5", the
													// result is "X (12)  20/5  5".
													solutionFileInfo.ObsUsed = string.Format(
														"{4} ({0})  {2}/{3}  {1}",
														sobsUsed,
														sorbitAge,
														sobstotal,
														scorrectionAge,
														productsThatShouldBeUsed
													);
												}
											}
										}
									}
								}
							}
						}
					}

					var averageObsElement = navigator.SelectSingleNode("/ns:RTXPositionSolutionRecords/ns:AverageObs", nsMGR);
					if (averageObsElement != null)
					{
						if (!string.IsNullOrEmpty(averageObsElement.Value))
						{
							var numberOfSatellitesString = averageObsElement.GetAttribute("SVCount", nameSpace);

							if (solutionFileInfo != null)
							{
								if (!string.IsNullOrEmpty(numberOfSatellitesString))
								{
									var numberOfSatellites = 0;
									// A count that does not parse leaves SatellitesNumber at 0.
									int.TryParse(numberOfSatellitesString, out numberOfSatellites);
									solutionFileInfo.SatellitesNumber = numberOfSatellites;
								}
							}
						}
					}

					var antennaNameElement = navigator.SelectSingleNode("/ns:RTXPositionSolutionRecords/ns:Antenna", nsMGR);
					if (antennaNameElement != null)
					{
						if (!string.IsNullOrEmpty(antennaNameElement.Value))
						{
							if (solutionFileInfo != null)
							{
								solutionFileInfo.AntennaName = antennaNameElement.Value;
							}
						}
					}

					var antennaHeightElement = navigator.SelectSingleNode("/ns:RTXPositionSolutionRecords/ns:AntennaHeight", nsMGR);
					if (antennaHeightElement != null)
					{
						if (!string.IsNullOrEmpty(antennaHeightElement.Value))
						{
							if (solutionFileInfo != null)
							{
								solutionFileInfo.AntennaHeight = antennaHeightElement.ValueAsDouble;
							}
						}
					}

					// Accuracies start as NaN, meaning absent. EPOCH records copy only non-NaN
					// values, so an absent accuracy stays 0 in the PointRecord.
					var latitudeUncertainty = double.NaN;
					var latitudeUncertaintyElement = navigator.SelectSingleNode("/ns:RTXPositionSolutionRecords/ns:Accuracies/ns:LatitudeAccuracy", nsMGR);
					if (latitudeUncertaintyElement != null)
					{
						if (!string.IsNullOrEmpty(latitudeUncertaintyElement.Value))
						{
							latitudeUncertainty = latitudeUncertaintyElement.ValueAsDouble;
						}
					}

					var longitudeUncertainty = double.NaN;
					var longitudeUncertaintyElement = navigator.SelectSingleNode("/ns:RTXPositionSolutionRecords/ns:Accuracies/ns:LongitudeAccuracy", nsMGR);
					if (longitudeUncertaintyElement != null)
					{
						if (!string.IsNullOrEmpty(longitudeUncertaintyElement.Value))
						{
							longitudeUncertainty = longitudeUncertaintyElement.ValueAsDouble;
						}
					}

					var ehUncertainty = double.NaN;
					var ehUncertaintyElement = navigator.SelectSingleNode("/ns:RTXPositionSolutionRecords/ns:Accuracies/ns:EllipsoidalHeightAccuracy", nsMGR);
					if (ehUncertaintyElement != null && !string.IsNullOrEmpty(ehUncertaintyElement.Value))
					{
						ehUncertainty = ehUncertaintyElement.ValueAsDouble;
					}

					// Each Epoch element is handled by its Type attribute. FINAL builds the raw
					// coordinate in the file information, and EPOCH adds a PointRecord. Other
					// types are skipped.
					while (epochs.MoveNext())
					{
						if (epochs.Current.GetAttribute("Type", nameSpace) == "FINAL")
						{
							var rtxData = new PointRecord
							{
								PointID = pointName
							};

							var frameName = string.Empty;
							// The frame name comes from the CoordinateSystem element unless the
							// transformer maps the epoch to a non-empty RTX frame name, which then
							// takes its place.
							var frameElement = epochs.Current.SelectSingleNode("ns:CoordinateSystem", nsMGR);
							if (frameElement != null)
							{
								frameName = frameElement.Value;
							}

							var epochElement = epochs.Current.SelectSingleNode("ns:Epoch", nsMGR);
							// The epoch text goes through the same number parser as heights,
							// including the decimal-separator adjustment.
							var epoch = ConvertHeightElementStringToDouble(epochElement.Value);
							var rtxFrame = csd.TDDTransformer.GetRTXFrameFromEpoch(epoch);
							if (!string.IsNullOrEmpty(rtxFrame))
							{
								frameName = rtxFrame;
							}

							var latitudeDegreesElement = epochs.Current.SelectSingleNode("ns:Latitude/ns:Degrees", nsMGR);
							var latitudeMinutesElement = epochs.Current.SelectSingleNode("ns:Latitude/ns:Minutes", nsMGR);
							var latitudeSecondsElement = epochs.Current.SelectSingleNode("ns:Latitude/ns:Seconds", nsMGR);
							// A missing degrees, minutes or seconds part aborts the whole parse
							// with null, and any records already collected are discarded.
							if (latitudeDegreesElement == null || latitudeMinutesElement == null || latitudeSecondsElement == null)
							{
								return null;
							}

							// The parts are joined with spaces, for example "45 30 15.25", and
							// parsed as one angle.
							var latitudeString = latitudeDegreesElement.Value + " " + latitudeMinutesElement.Value + " " + latitudeSecondsElement.Value;
							if (!string.IsNullOrEmpty(latitudeString))
							{
								rtxData.Latitude = ConvertPosElementStringToDouble(latitudeString, CoordinateType.Latitude);
							}

							var longitudeDegreesElement = epochs.Current.SelectSingleNode("ns:Longitude/ns:Degrees", nsMGR);
							var longitudeMinutesElement = epochs.Current.SelectSingleNode("ns:Longitude/ns:Minutes", nsMGR);
							var longitudeSecondsElement = epochs.Current.SelectSingleNode("ns:Longitude/ns:Seconds", nsMGR);
							if (longitudeDegreesElement == null || longitudeMinutesElement == null || longitudeSecondsElement == null)
							{
								return null;
							}

							var longitudeString = longitudeDegreesElement.Value + " " + longitudeMinutesElement.Value + " " + longitudeSecondsElement.Value;
							if (!string.IsNullOrEmpty(longitudeString))
							{
								rtxData.Longitude = ConvertPosElementStringToDouble(longitudeString, CoordinateType.Longitude);
							}

							var ellipsoidElement = epochs.Current.SelectSingleNode("ns:EllipsoidalHeight/ns:Value", nsMGR);
							if (ellipsoidElement != null)
							{
								if (!string.IsNullOrEmpty(ellipsoidElement.Value))
								{
									rtxData.EllipsoidHeight = ConvertHeightElementStringToDouble(ellipsoidElement.Value);
								}
							}

							if (solutionFileInfo != null)
							{
								// NaN accuracies stay NaN after the cast to float. With several
								// FINAL records, the last one processed sets RawCoordinate.
								var c = new float[] { (float)latitudeUncertainty, (float)longitudeUncertainty };
								var ellipsoidUncertainty = (float)ehUncertainty;
								var coord = new ImportedID(CoordSystem.Geodetic, rtxData.Latitude, rtxData.Longitude, CoordQuality.Survey, c, rtxData.EllipsoidHeight, CoordQuality.Survey, ellipsoidUncertainty, CoordComponentType.Height, EnabledStatus.Enabled);

								var c1 = false;
								var si = new RawCoordinate(coord, epoch, frameName, c1);

								solutionFileInfo.RawCoordinate = si;
							}
						}

						if (epochs.Current.GetAttribute("Type", nameSpace) == "EPOCH")
						{
							var c = new PointRecord
							{
								PointID = pointName
							};

							// The coordinate type is Geodetic only when the point name came from
							// FileDirectory; otherwise it is null.
							c.CoordType = coordType;

							var coordSystemElement = epochs.Current.SelectSingleNode("ns:CoordinateSystem", nsMGR);
							// EPOCH records must have CoordinateSystem, TectonicPlate and Epoch
							// children. Any one missing makes the whole file unreadable.
							if (coordSystemElement == null)
							{
								return null;
							}

							var gpsTimeType = coordSystemElement.GetAttribute("Type", nameSpace);
							_isHFile = gpsTimeType.Equals("UTC");

							var tectonicPlateElement = epochs.Current.SelectSingleNode("ns:TectonicPlate", nsMGR);
							if (tectonicPlateElement == null)
							{
								return null;
							}

							var epochElement = epochs.Current.SelectSingleNode("ns:Epoch", nsMGR);
							if (epochElement == null)
							{
								return null;
							}

							// Block fields are written only during Read; in CanImport _rawData is
							// null. With several EPOCH records, the last one's values remain.
							if (_rawData != null)
							{
								_rawData.CoordinateSystemName = coordSystemElement.Value;
								_rawData.TectonicPlate = tectonicPlateElement.Value;
								_rawData.Epoch = epochElement.Value;
							}

							if (!double.IsNaN(latitudeUncertainty))
							{
								c.Latitude_Uncertainty = latitudeUncertainty;
							}

							if (!double.IsNaN(longitudeUncertainty))
							{
								c.Longitude_Uncertainty = longitudeUncertainty;
							}

							if (!double.IsNaN(ehUncertainty))
							{
								c.EllipsoidHeight_Uncertainty = ehUncertainty;
							}

							var latitudeDegreesElement2 = epochs.Current.SelectSingleNode("ns:Latitude/ns:Degrees", nsMGR);
							var latitudeMinutesElement2 = epochs.Current.SelectSingleNode("ns:Latitude/ns:Minutes", nsMGR);
							var latitudeSecondsElement2 = epochs.Current.SelectSingleNode("ns:Latitude/ns:Seconds", nsMGR);
							if (latitudeDegreesElement2 == null || latitudeMinutesElement2 == null || latitudeSecondsElement2 == null)
							{
								return null;
							}

							var latitudeString2 = latitudeDegreesElement2.Value + " " + latitudeMinutesElement2.Value + " " + latitudeSecondsElement2.Value;
							if (!string.IsNullOrEmpty(latitudeString2))
							{
								c.Latitude = ConvertPosElementStringToDouble(latitudeString2, CoordinateType.Latitude);
							}

							var longitudeDegreesElement2 = epochs.Current.SelectSingleNode("ns:Longitude/ns:Degrees", nsMGR);
							var longitudeMinutesElement2 = epochs.Current.SelectSingleNode("ns:Longitude/ns:Minutes", nsMGR);
							var longitudeSecondsElement2 = epochs.Current.SelectSingleNode("ns:Longitude/ns:Seconds", nsMGR);
							if (longitudeDegreesElement2 == null || longitudeMinutesElement2 == null || longitudeSecondsElement2 == null)
							{
								return null;
							}

							var longitudeString2 = longitudeDegreesElement2.Value + " " + longitudeMinutesElement2.Value + " " + longitudeSecondsElement2.Value;
							if (!string.IsNullOrEmpty(longitudeString2))
							{
								c.Longitude = ConvertPosElementStringToDouble(longitudeString2, CoordinateType.Longitude);
							}

							var ellipsoidElement2 = epochs.Current.SelectSingleNode("ns:EllipsoidalHeight/ns:Value", nsMGR);
							if (ellipsoidElement2 != null)
							{
								if (!string.IsNullOrEmpty(ellipsoidElement2.Value))
								{
									c.EllipsoidHeight = ConvertHeightElementStringToDouble(ellipsoidElement2.Value);
								}
							}

							// Only EPOCH records reach the returned list, in document order.
							positionData.Add(c);
						}
					}

					return positionData;
				}
				catch (InvalidOperationException)
				{
					return null;
				}
				catch (ExternalException)
				{
					return null;
				}
				catch (XmlException)
				{
					return null;
				}
				catch (UnitsException)
				{
					return null;
				}
			}
		}

		private double ConvertHeightElementStringToDouble(string value)
		{
			// The text's decimal separator is changed to the project culture's separator before
			// parsing. For example, "12.345" becomes "12,345" under a culture that uses a comma. A
			// value with a dot is never checked for commas.
			if (value.Contains("."))
			{
				if (_project.Units.Culture.NumberFormat.NumberDecimalSeparator != ".")
				{
					value = value.Replace(".", _project.Units.Culture.NumberFormat.NumberDecimalSeparator);
				}
			}
			else if (value.Contains(","))
			{
				if (!_project.Units.Culture.NumberFormat.NumberDecimalSeparator.Equals(","))
				{
					value = value.Replace(",", _project.Units.Culture.NumberFormat.NumberDecimalSeparator);
				}
			}

			var height = double.NaN;

			var useUnitsType = (Brimeto.Vce.Units.Linear)_project.Units.Linear;
			// The project's linear units object is locked for the duration of the parse, so other
			// code that also locks it cannot use it at the same time. The input and default units
			// are both metres.
			lock (useUnitsType)
			{
				LinearType lengthUnits;
				height = useUnitsType.Parse(value, LinearType.Meter, LinearType.Meter, out lengthUnits, Brimeto.Vce.Units.NumericParseProperties.DefaultProperties);
			}

			return height;
		}

		private double ConvertPosElementStringToDouble(string value, CoordinateType type)
		{
			if (value.Contains("."))
			{
				if (_project.Units.Culture.NumberFormat.NumberDecimalSeparator != ".")
				{
					value = value.Replace(".", _project.Units.Culture.NumberFormat.NumberDecimalSeparator);
				}
			}
			else if (value.Contains(","))
			{
				if (!_project.Units.Culture.NumberFormat.NumberDecimalSeparator.Equals(","))
				{
					value = value.Replace(",", _project.Units.Culture.NumberFormat.NumberDecimalSeparator);
				}
			}

			// A minus sign anywhere after the first character moves to the front. For example, "12
			// -30 15" becomes "-12 30 15". A value that already begins with '-' is left as is.
			if (value.IndexOf('-') > 0)
			{
				value = "-" + value.Replace("-", "");
			}

			var ordinate = double.NaN;

			var coordinate = (Brimeto.Vce.Units.Coordinate)_project.Units.Coordinate;
			// The output angle unit is switched to decimal degrees only for this parse and
			// restored in finally, even if parsing throws. The lock keeps other code that locks
			// the same object from seeing the temporary setting.
			lock (coordinate)
			{
				var formatProperties = (Brimeto.Vce.Units.CoordinateFormatProperties)coordinate.Properties;
				var oldOutputUnits = formatProperties.OutputAngularUnits;
				try
				{
					formatProperties.OutputAngularUnits = AngularType.DecimalDegree;

					ordinate = coordinate.ParseSingle(value, type);
				}
				finally
				{
					formatProperties.OutputAngularUnits = oldOutputUnits;
				}
			}

			return ordinate;
		}

		private bool PointsImportFile(System.Collections.Generic.List<PointRecord> points, PositionSolutionFileInformation solutionFileInfo)
		{
			var success = false;
			// Each point overwrites the same file-information fields, so after the loop they hold
			// the last point's values. success reflects only the last call's result.
			foreach (var point in points)
			{
				solutionFileInfo.CoordinateType = CoordSystem.Geodetic;
				solutionFileInfo.LatitudeUncertainty = point.Latitude_Uncertainty;
				solutionFileInfo.LongitudeUncertainty = point.Longitude_Uncertainty;
				solutionFileInfo.EllipsoidHeightUncertainty = point.EllipsoidHeight_Uncertainty;
				var positionSolution = (RDPositionSolution)_rawData.CreateRawDataCoordinate(point.PointID, typeof(RDPositionSolution).GUID);
				success = ImportPositionSolution(positionSolution, point, solutionFileInfo);
			}

			// An empty point list leaves success false. In that case an error is logged, if import
			// information is set, and an ImportException is thrown.
			if (!success)
			{
				var message = AssemblyContext.GetResourceString("Import_PSU_failed", true);
				AddReportMessage(LogReportMessageType.Error, message, 0);
				throw new ImportException(message);
			}

			_rawData.SetProgressInfo(1, SetProgressBar);
			var processorContext = new RawDataProcessorContext(_project);
			// Processing uses the import dialogs given to the constructor, and the duplicate-point
			// limit is fixed at 10.
			processorContext.MaxDuplicatePoints = 10;
			processorContext.ImportDialogs = CSDImportDlgs;
			_rawData.Process(processorContext);
			// Read removes the data block when this returns false.
			return processorContext.Success;
		}

		private bool ImportPositionSolution(RDPositionSolution positionSolution, PointRecord point, PositionSolutionFileInformation solutionFileInfo)
		{
			positionSolution.StartTimeGPS = solutionFileInfo.StartTime;
			positionSolution.EndTimeGPS = solutionFileInfo.EndTime;

			// The antenna is looked up by its RINEX name from the file. The height is the file's
			// antenna height, and the file-information serial number is passed as text.
			var antenna = Brimeto.Geodetic.Antenna.Antenna.CreateAntennaByRinexName(solutionFileInfo.AntennaName);
			var antennaInfo = new AntennaInfoData(antenna, solutionFileInfo.AntennaHeight, 0, solutionFileInfo.SerialNumber.ToString());
			positionSolution.Antenna.UpdateData(antennaInfo, true);

			var positionQuality = CoordQuality.Survey;
			var heightQuality = CoordQuality.Survey;
			var latitude = point.Latitude;
			var longitude = point.Longitude;
			var ellipsoidHeight = point.EllipsoidHeight;

			var array = new float[2];
			array[0] = (float)solutionFileInfo.LatitudeUncertainty;
			array[1] = (float)solutionFileInfo.LongitudeUncertainty;
			// This initial coordinate is replaced in both branches below, either by the
			// transformed result or by the raw position.
			ICoordinate coordinate = new ImportedID(solutionFileInfo.CoordinateType, latitude, longitude, positionQuality, array, ellipsoidHeight, heightQuality, (float)solutionFileInfo.EllipsoidHeightUncertainty, CoordComponentType.Height, EnabledStatus.Enabled);
			// The raw coordinate comes from the FINAL epoch parsed earlier; the frame, epoch and
			// position used below are read from it.
			positionSolution.RawCoordinate = solutionFileInfo.RawCoordinate;
			positionSolution.GPSSolutionType = GPSSolutionType.RTXPointSolution;
			// For example, latitude and longitude accuracies of 0.03 and 0.04 give a horizontal
			// deviation of 0.05. With a height accuracy of 0.12, RMS is sqrt(0.0025 + 0.0144) =
			// 0.13.
			positionSolution.HorizontalStandardDeviation = Math.Sqrt(solutionFileInfo.LatitudeUncertainty * solutionFileInfo.LatitudeUncertainty + solutionFileInfo.LongitudeUncertainty * solutionFileInfo.LongitudeUncertainty);
			positionSolution.VerticalStandardDeviation = solutionFileInfo.EllipsoidHeightUncertainty;
			positionSolution.RMS = Math.Sqrt(positionSolution.HorizontalStandardDeviation * positionSolution.HorizontalStandardDeviation + positionSolution.VerticalStandardDeviation * positionSolution.VerticalStandardDeviation);
			positionSolution.NumberOfSatellites = solutionFileInfo.SatellitesNumber;

			// The name is captured before either branch overwrites CoordinateSystemName, so the
			// table lookup below uses the name read from the file.
			var coordSystemName = _rawData.CoordinateSystemName;
			var csdAPI = CSDContainer.ProvideCSDContainer(_project);
			var csd = csdAPI.CSD;
			var globalFrameId = csd.ReferenceGlobalFrameID;
			var transformed = false;

			// When the project defines a reference global frame, the raw position is transformed
			// from its own frame and epoch to that frame's epoch, using the file's tectonic plate.
			// The block then reports the global frame's name and epoch, whether or not the
			// transform succeeded.
			if (globalFrameId.HasValue)
			{
				csdAPI.SetCurrentTectonicPlate(_rawData.TectonicPlate);
				var globalFrameEpoch = csd.ReferenceGlobalFrameEpoch;
				var frameId = csd.TDDTransformer.GetReferenceFrameID(positionSolution.RawCoordinate.Frame);
				var epoch = positionSolution.RawCoordinate.Epoch;
				if (csd.TDDTransformer.Transform(frameId, epoch, positionSolution.RawCoordinate.RawPosition, globalFrameId, globalFrameEpoch, out coordinate))
				{
					transformed = true;
				}

				_rawData.CoordinateSystemName = csd.ReferenceGlobalFrameName;
				_rawData.Epoch = csd.ReferenceGlobalFrameEpoch.ToString();
			}
			else
			{
				// Without a global frame, the raw position is used unchanged, and the block
				// reports the raw frame and epoch.
				coordinate = positionSolution.RawCoordinate.RawPosition;
				transformed = true;
				_rawData.CoordinateSystemName = positionSolution.RawCoordinate.Frame;
				_rawData.Epoch = positionSolution.RawCoordinate.Epoch.ToString();
			}

			// The EPSG check runs only when the transform returned false. The project's coordinate
			// system is written out as an EPSG identifier and compared with the table entry for
			// the file's name. If both are non-empty and differ, a warning is logged.
			if (!transformed)
			{
				if (_mCSDCoordSystemNames.ContainsKey(coordSystemName))
				{
					var co = _mCSDCoordSystemNames[coordSystemName];
					var coordName = ((IEPSG)new EPSGClass()).Write((IRecord)csd.ICoordinateSystem, csdCoordinateSystemPart.csdCoordinateSystemPartRepeat);
					if (!string.IsNullOrEmpty(coordName))
					{
						if (co != coordName)
						{
							var reportMessage = AssemblyContext.GetResourceString("Import_PSU_CSD_coord_system_different", true);
							_importInformation.AddMessage(LogReportMessageType.Warning, reportMessage, 0);
						}
					}
				}
			}

			var horizontal = coordinate.GetComponent(CoordComponentType.Horizontal);
			var lat = horizontal[0];
			var lon = horizontal[1];
			// The stored height is the coordinate's height plus the antenna's HeightAPC, taken
			// from the antenna data built above.
			var tempEh = coordinate.GetComponent(CoordComponentType.Height)[0] + antennaInfo.HeightAPC;

			var uncertainties = new float[2];
			uncertainties[0] = (float)solutionFileInfo.LatitudeUncertainty;
			uncertainties[1] = (float)solutionFileInfo.LongitudeUncertainty;
			IIDCoordinate importedCoordinate = new ImportedID(solutionFileInfo.CoordinateType, lat, lon, positionQuality, uncertainties, tempEh, heightQuality, (float)solutionFileInfo.EllipsoidHeightUncertainty, CoordComponentType.Height, EnabledStatus.Enabled);
			// Giving the coordinate the position solution's serial number as its ID ties the two
			// together.
			importedCoordinate.UniqueID = positionSolution.SerialNumber;

			positionSolution.Coordinate = (ICoordinate)importedCoordinate;
			return true;
		}

		/// <summary>
		/// Add report message to import information
		/// </summary>
		/// <param name="mType">Message type</param>
		/// <param name="msg">message</param>
		/// <param name="serialNumber">The Import Information Id. Normally, read the file name</param>
		public void AddReportMessage(LogReportMessageType mType, string msg, uint serialNumber)
		{
				// Without import information, messages are dropped silently.
				if (_importInformation == null)
				{
					return;
				}

			_importInformation.AddMessage(mType, msg, serialNumber);
		}

		internal void SetProgressBar(int a, int b)
		{
			// Progress is forwarded only when a callback has been set through Progress.
			if (_progressWindowSetter != null)
			{
				_progressWindowSetter(a, b);
			}
		}

		public delegate void SetProgress(int round, int percent);

		/// <summary>
		/// Holds one parsed epoch as a value type; fields that are never assigned stay 0, or null
		/// for the name and coordinate type.
		/// </summary>
		private struct PointRecord
		{
			public string PointID;
			public CoordSystem? CoordType;
			public double Latitude;
			public double Latitude_Uncertainty;
			public double Longitude;
			public double Longitude_Uncertainty;
			public double EllipsoidHeight;
			public double EllipsoidHeight_Uncertainty;
		}
	}
}
