/*
 * Imports a survey project folder into a VCE project. It checks for database.dta and database.csd,
 * loads the coordinate system and the job notes, then runs a fixed sequence of queries over one
 * OLE DB connection, handing each result to a record section that writes into a single raw data
 * block. After the raw data is processed, the project is computed. Imported coordinates with an
 * adjusted quality are then replaced by adjusted coordinates, and the project is computed again.
 * Problems go into one ConvertErrors entry per call, which is appended to the list that callers
 * read through ErrorCollection.
 */
using System.Collections.Generic;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Data.ComputationEngine.Reporting;
using Brimeto.Vce.Data.GNSSData.TerraNETAdjustmentResults;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Interfaces.Client;
using VCEProject = Brimeto.Vce.Core.Components.Project;
using WorldView = Brimeto.Vce.Core.Components.WorldView;

namespace Brimeto.Vce.Data.TGO
{
	// Project import (from TGO to VCE)
	/// <exclude/>
	public class ProjectConvertor
	{
		#region Fields

		// Table names for the import
		private const string _pointTable = "exec [Export(Point)_Points]";
		private const string _precisePointTable = "exec [Export(Point)_Lazy Coordinate data]";
		private const string _positionPointTable = "exec [Export(Point)_Position Solution data]";
		private const string _gpsVectorTable = "exec [Export(Point Obs Pair)_GPS Vector data]";
		private const string _terrestrialObservationTable = "exec [Export(Terrestrial Observation)_Terrestrial Observation data]";
		private const string _laserObservationTable = "exec [Export(Laser Observation)_Laser Observation data]";
		private const string _levelTable = "exec [Export(Level Run)_Level Run data]";
		private const string _reducedTable = "exec [Export(Reduced Observation)_Reduced data]";
		private const string _azimuthTable = "exec [Export(Azimuth)_Azimuth data]";

		// Coordinate system and format query
		private const string _dataBaseSettingQuery = "SELECT * FROM [Database setting]";

		// Northing easting query
		private const string _neQuery
		  = "SELECT NECoordinate.PointID, "
		  + "Point.Name, "
		  + "NECoordinate.Northing, "
		  + "NECoordinate.Easting, "
		  + "NECoordinate.Elevation, "
		  + "NECoordinate.EllipsoidHeight, "
		  + "Choose([NECoordinate].[HorizQuality]+1,'C','A','S','M','U') AS HorizQuality, "
		  + "Choose([NECoordinate].[ElevationQuality]+1,'C','A','S','M','U') AS ElevationQuality, "
		  + "Choose([NECoordinate].[EllipsoidHeightQuality]+1,'C','A','S','M','U') AS HeightQuality, "
		  + "IIf([NECoordinate].[ObservationStatus]<>0,'D',IIf([NECoordinate].[ObservationClass]=1,'C','E')) AS Status, "
		  + "NECoordinate.HorizSourceRefID AS HorzSourceID, "
		  + "NECoordinate.ElevationSourceRefID AS ElevationSourceID, "
		  + "NECoordinate.EllipsoidHeightSourceRefID AS HeightSourceID "
		  + "FROM (NECoordinate INNER JOIN Point ON NECoordinate.PointID = Point.PointID) "
		  + "INNER JOIN SourceReference ON NECoordinate.HorizSourceRefID = SourceReference.ExternalFileReferenceID "
		  + "WHERE SourceReference.Type NOT IN (54, 56, 57) AND [NECoordinate].[ObservationStatus]<>3 "
		  + "ORDER BY Name, NECoordinate.Northing, NECoordinate.Elevation, NECoordinate.EllipsoidHeight";

		//  Latitude longitude Query
		private const string _llHQuery
		  = "SELECT Point.PointID, "
		  + "Point.Name, "
		  + "LLCoordinate.Latitude, "
		  + "LLCoordinate.Longitude, "
		  + "LLCoordinate.EllipsoidHeight, "
		  + "LLCoordinate.Elevation, "
		  + "Choose([LLCoordinate].[HorizQuality]+1,'C','A','S','M','U') AS HorizQuality, "
		  + "Choose([LLCoordinate].[EllipsoidHeightQuality]+1,'C','A','S','M','U') AS HeightQuality, "
		  + "Choose([LLCoordinate].[ElevationQuality]+1,'C','A','S','M','U') AS ElevationQuality, "
		  + "IIf([LLCoordinate].[ObservationStatus]<>0,'D',IIf([LLCoordinate].[ObservationClass]=1,'C','E')) AS Status, "
		  + "IIf([LLCoordinate].[CSIB Reference]=0,'W','L') AS CoordType, "
		  + "LLCoordinate.HorizSourceRefID, "
		  + "LLCoordinate.ElevationSourceRefID, "
		  + "LLCoordinate.EllipsoidHeightSourceRefID "
		  + "FROM (Point INNER JOIN LLCoordinate ON Point.PointID = LLCoordinate.PointID) "
		  + "INNER JOIN SourceReference ON LLCoordinate.HorizSourceRefID = SourceReference.ExternalFileReferenceID "
		  + "WHERE SourceReference.Type NOT IN (54, 56, 57) AND [LLCoordinate].[ObservationStatus]<>3 "
		  + "ORDER BY LLCoordinate.[CSIB Reference] DESC , Point.Name, LLCoordinate.Latitude, LLCoordinate.EllipsoidHeight, LLCoordinate.Elevation";

		// Conversion errors
		private List<ConvertErrors> _conversionErrors;

		// Adjust errors flag.
		private bool _adjustErrorFlag;

		#endregion // Fields

		#region Constructor

		/// <summary>
		/// ProjectConvertor constructor
		/// </summary>
		public ProjectConvertor()
		{
			// The list is created once per convertor, so entries from successive Convert calls
			// build up in the same list.
			this._conversionErrors = new List<ConvertErrors>();
		}

		#endregion // Constructor

		#region Properties

		/// <summary>
		/// List of conversion errors
		/// </summary>
		public IList<ConvertErrors> ErrorCollection
		{
			// Returns the live list rather than a copy, so callers also see entries added by later
			// conversions.
			get { return this._conversionErrors; }
		}

		#endregion // Properties

		#region Public Methods

		/// <summary>
		/// Validates Whether Path contains TGO Project file.
		/// </summary>
		/// <param name="name"><see cref="string"/></param>
		/// <returns></returns>
		/// <remarks> Each TGO Project contains the file "database.dta</remarks>
		public static bool ValidateTGOProjectName(string name)
		{
			// The name is treated as a folder path, and only a database.dta directly inside it
			// counts. For example, Jobs/Site1 passes only if Jobs/Site1/database.dta exists.
			if (System.IO.File.Exists(System.IO.Path.Combine(name, "database.dta")))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Converts the TGO project.
		/// </summary>
		/// <param name="projectName">Name of the project.</param>
		/// <param name="prj">VCE Project where all data gets imported.</param>
		/// <returns>True for successful import.</returns>
		public bool Convert(string projectName, VCEProject prj)
		{
			RawDataBlock rdb = null;
			System.Data.OleDb.OleDbConnection conn = null;
			System.Data.OleDb.OleDbDataReader reader = null;
			TDE.FileReader FileReader = null;
			string connection_db;

			bool returnVal = true;

			// One error bucket per call, keyed by the project path. It is added to the shared list
			// at once on an early failure, or in the finally block only if it holds messages.
			ConvertErrors localError = new ConvertErrors(projectName);

			// These checks return before any raw data block is added, so a failed check leaves prj
			// unchanged.
			if (!ValidateTGOProjectName(projectName))
			{
				localError.Errors.Add(string.Format(System.Globalization.CultureInfo.CurrentUICulture, StringTable.Error_InvalidProject, projectName));
				this._conversionErrors.Add(localError);
				return false;
			}
			string csdFile = System.IO.Path.Combine(projectName, "database.csd");
			if (!System.IO.File.Exists(csdFile))
			{
				localError.Errors.Add(string.Format(System.Globalization.CultureInfo.CurrentUICulture, StringTable.Error_CannotFoundCSDDefinition, projectName));
				this._conversionErrors.Add(localError);
				return false;
			}
			// Attempt to load the coordinate system
			Brimeto.Vce.Data.DC.ImportCmd.InternalImport(csdFile, prj, out bool coordChange);
			// A changed coordinate system is reported only as a warning, and the import carries
			// on.
			if (coordChange)
			{
				localError.Errors.Add(StringTable.Warning_CoordinateSystemChanged);
			}
			// Import the descriptions, office user name and field operator name from the job notes file
			ProjectConvertor.SetJobNotes(projectName, prj);

			// Adds a new raw data block to the project's raw data container. Every section read
			// below writes its records into this block.
			rdb = RawDataContainer.ProvideRawDataContainer(prj).AddRawDataBlock();
			rdb.FileProperties.FullName = System.IO.Path.Combine(projectName, "database.dta");
			// Takes the last path segment: Jobs/Site1 gives Site1. A path that ends with a
			// separator gives an empty name.
			rdb.ProjectName = projectName.Substring(projectName.LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
			FileReader = new TDE.FileReader(prj);
			// The file is registered with the project's import information before the reader is
			// given it, so messages logged while reading collect there; CancelImport later copies
			// them into localError.
			ImportInformation.GetImportInformation(prj).AddFile(rdb.FileProperties.FullName);
			FileReader.ImportInformation = ImportInformation.GetImportInformation(prj);
			try
			{
				// The General section has no database reader, so it goes through the overload that
				// passes only the file reader.
				ProcessSection("General", rdb, FileReader);

				connection_db = System.IO.Path.Combine(projectName, "database.dta");
				// A malformed connection string raises ArgumentException here, while a failure to
				// open raises OleDbException. Both are turned into messages by the catch blocks
				// below.
				conn = new System.Data.OleDb.OleDbConnection(string.Format(System.Globalization.CultureInfo.InvariantCulture, "Provider=MSDASQL.1;Persist Security Info=False;DSN=TSC Survey Data File;DBQ={0};DBA=W", connection_db));

				// A single command object is reused for every section; only its CommandText
				// changes between runs.
				System.Data.OleDb.OleDbCommand oleDbCommand = conn.CreateCommand();
				oleDbCommand.CommandType = System.Data.CommandType.Text;
				conn.Open();
				oleDbCommand.CommandText = "SELECT * FROM [Database setting]";
				reader = oleDbCommand.ExecuteReader();
				// The section name picks which record section CreateObject builds, and this call
				// order is the order in which records reach the block.
				ProcessSection("Database setting", rdb, FileReader, reader);
				// Each reader is closed before the command runs again, so at most one reader is
				// open on the connection at a time.
				reader.Close();
				oleDbCommand.CommandText = "exec [Export(Point)_Points]";
				reader = oleDbCommand.ExecuteReader();
				ProcessSection("Point", rdb, FileReader, reader);
				reader.Close();
				oleDbCommand.CommandText = "exec [Export(Point)_Position Solution data]";
				reader = oleDbCommand.ExecuteReader();
				ProcessSection("Position solution", rdb, FileReader, reader);
				reader.Close();
				oleDbCommand.CommandText = "exec [Export(Point Obs Pair)_GPS Vector data]";
				reader = oleDbCommand.ExecuteReader();
				ProcessSection("GPS vector", rdb, FileReader, reader);
				reader.Close();
				oleDbCommand.CommandText = "exec [Export(Terrestrial Observation)_Terrestrial Observation data]";
				reader = oleDbCommand.ExecuteReader();
				ProcessSection("Terrestrial observation", rdb, FileReader, reader);
				reader.Close();
				oleDbCommand.CommandText = "exec [Export(Laser Observation)_Laser Observation data]";
				reader = oleDbCommand.ExecuteReader();
				ProcessSection("Slope observation", rdb, FileReader, reader);
				reader.Close();
				oleDbCommand.CommandText = "exec [Export(Level Run)_Level Run data]";
				reader = oleDbCommand.ExecuteReader();
				ProcessSection("Level run", rdb, FileReader, reader);
				reader.Close();
				oleDbCommand.CommandText = "exec [Export(Azimuth)_Azimuth data]";
				reader = oleDbCommand.ExecuteReader();
				ProcessSection("Azimuth", rdb, FileReader, reader);
				reader.Close();
				oleDbCommand.CommandText = "exec [Export(Reduced Observation)_Reduced data]";
				reader = oleDbCommand.ExecuteReader();
				ProcessSection("Reduced observation", rdb, FileReader, reader);
				reader.Close();
				// The northing/easting query maps each quality number through Choose(value+1,
				// ...), so 0 gives 'C', 1 gives 'A' and 4 gives 'U'. Status is 'D' when
				// ObservationStatus is nonzero, otherwise 'C' for class 1 and 'E' for any other
				// class. Rows with ObservationStatus 3, or whose source reference type is 54, 56
				// or 57, are excluded.
				oleDbCommand.CommandText = ProjectConvertor._neQuery;
				reader = oleDbCommand.ExecuteReader();
				ProcessSection("Control point", rdb, FileReader, reader);
				reader.Close();
				oleDbCommand.CommandText = "exec [Export(Point)_Lazy Coordinate data]";
				reader = oleDbCommand.ExecuteReader();
				ProcessSection("Precise position", rdb, FileReader, reader);
				reader.Close();
				// The latitude/longitude query uses the same quality and status mapping. It adds
				// CoordType 'W' when CSIB Reference is 0 and 'L' otherwise, and its descending
				// sort puts rows with a nonzero CSIB Reference first.
				oleDbCommand.CommandText = ProjectConvertor._llHQuery;
				reader = oleDbCommand.ExecuteReader();
				ProcessSection("Laser observation", rdb, FileReader, reader);
				reader.Close();
				conn.Close();

				// Processing runs only after every section has been read, turning the collected
				// records into project data before any computation.
				rdb.Process();
				// The first compute gives the points computed coordinates. The imported
				// adjusted-quality coordinates are then converted, and the second compute
				// recomputes the project with the new adjusted coordinates.
				ProjectConvertor.ComputeProject(prj, localError);
				// Resetting the flag makes the first ConvertToAdjusted call of this pass set up
				// the adjustment result block.
				this._adjustErrorFlag = false;
				this.ConvertImportedCoordinates(prj);
				ProjectConvertor.ComputeProject(prj, localError);
				// Only copies logged import messages into localError; nothing is undone here.
				ProjectConvertor.CancelImport(prj, localError);
				returnVal = true;
			}
			catch (Import.ImportException)
			{
				// Any ImportException from the try block maps to the same CSD message, whichever
				// step raised it.
				localError.Errors.Add(StringTable.Error_CannotConvertCSD);
				returnVal = false;
			}
			catch (System.InvalidOperationException)
			{
				localError.Errors.Add(string.Format(System.Globalization.CultureInfo.CurrentUICulture, StringTable.Error_CannotReadTGOProject, projectName));
				returnVal = false;
			}
			catch (System.Data.OleDb.OleDbException)
			{
				localError.Errors.Add(string.Format(System.Globalization.CultureInfo.CurrentUICulture, StringTable.Error_CannotReadTGOProject, projectName));
				returnVal = false;
			}
			catch (System.ArgumentException)
			{
				localError.Errors.Add(StringTable.Error_DBConnection);
				returnVal = false;
			}
			finally
			{
				// Reader and connection are closed even when an uncaught exception, such as one
				// rethrown from ComputeProject, leaves this method after the finally block.
				if (reader != null)
				{
					reader.Close();
				}
				if (null != conn)
				{
					conn.Close();
				}
				// An import without messages adds nothing to ErrorCollection.
				if (localError.Errors.Count > 0)
				{
					this._conversionErrors.Add(localError);
				}
			}
			// Warnings such as a coordinate system change still return true; only the four caught
			// exception types return false.
			return returnVal;
		}

		/// <summary>
		/// Processes the specified section through the specified file reader.
		/// </summary>
		/// <param name="sectionName">Name of the section to process.</param>
		/// <param name="rdb">RawDataBlock containing records returned from record processing.</param>
		/// <param name="rdrFile">File reader to read the file containing the section.</param>
		/// <param name="rdr">Data reader from database records to use to read records in the section.</param>
		internal static void ProcessSection(string sectionName, RawDataBlock rdb, TDE.FileReader rdrFile, System.Data.OleDb.OleDbDataReader rdr)
		{
			// If the reader, file reader or block is missing, the call returns without doing
			// anything, so the section is skipped and no error is logged.
			if (null == rdrFile || null == rdr || null == rdb)
			{
				return;
			}

			TGO.RecordSections.RecordSectionBase theSection = TGO.RecordSections.RecordSectionBase.CreateObject(sectionName, rdrFile, rdr, rdb);
			theSection.ProcessRecords();
		}

		/// <summary>
		/// Processes the specified section through the specified file reader.
		/// </summary>
		/// <param name="sectionName">Name of the section to process.</param>
		/// <param name="rdb">RawDataBlock containing records returned from record processing.</param>
		/// <param name="rdrFile">File reader to read the file containing the section.</param>
		internal static void ProcessSection(string sectionName, RawDataBlock rdb, TDE.FileReader rdrFile)
		{
			if (null == rdrFile || null == rdb)
			{
				return;
			}

			// With no database reader, the section relies only on the file reader.
			TGO.RecordSections.RecordSectionBase theSection = TGO.RecordSections.RecordSectionBase.CreateObject(sectionName, rdrFile, null/*no rdr, no conn*/, rdb);
			theSection.ProcessRecords();
		}

		/// <summary>
		/// Computes the project.
		/// </summary>
		/// <param name="prj">The project being computed.</param>
		/// <param name="localError">The error bucket associated with this project.</param>
		private static void ComputeProject(VCEProject prj, ConvertErrors localError)
		{
			// A null project means nothing is computed and localError is left unchanged.
			if (null == prj)
			{
				return;
			}

			// Graphics caching stays paused during the computation and is resumed in the finally
			// block, even when computation fails.
			WorldView view = prj.GetMemberContainer(MandatoryContainers.DisplayContainer) as WorldView;
			if (null != view)
			{
				view.PauseGraphicsCache(true);
			}

			// Marks the transaction position so UndoMethod can roll back every change the engine
			// makes from here on.
			int methodBegin = prj.TransactionCollector.MarkMethodBegin();
			bool transactionCanceled = false;

			using (ComputationEngine.Engine.CompEngine engine = new ComputationEngine.Engine.CompEngine(prj))
			{
				ComputationLog log = ComputationLog.GetComputationLog(prj);
				try
				{
					engine.ComputeProject(false);
				}
				catch (Brimeto.Vce.Interfaces.ProgressBar.ProgressBarCancelledException)
				{
					// When the user cancels, the engine's changes are undone and report and flag
					// generation are skipped. No error is recorded, so Convert carries on.
					prj.TransactionCollector.UndoMethod(methodBegin);
					transactionCanceled = true;
				}
				catch (Brimeto.Geodetic.Reductions.MeanProjectHeightNeededException thrownException)
				{
					// The message is recorded and the changes are rolled back. transactionCanceled
					// stays false, so reports and flags are still generated.
					localError.Errors.Add(thrownException.Message);
					prj.TransactionCollector.UndoMethod(methodBegin);
				}
				catch (Brimeto.Vce.Coordinates.CoordinateSystemDefinition.OutOfBoundsException)
				{
					// Unlike the cases above, this failure keeps the engine's changes and records
					// only a message.
					localError.Errors.Add(StringTable.ComputeProject_TransformationFailed);
				}
				catch (System.Exception)
				{
					// There was some kind of exception during computation. Delete compResult if there is any at any time during
					//   computation so the project will recompute next time. 
					Results.ResultContainer.ProvideResultContainer(prj).Remove(typeof(Results.ComputationEngine.CompResultBlock));
					// The rethrown exception reaches Convert, where only ImportException,
					// InvalidOperationException, OleDbException and ArgumentException become
					// messages.
					throw;
				}
				finally
				{
					if (!transactionCanceled)
					{
						// Reports and flags are built from the engine's sorted errors, warnings
						// and messages; this runs for every outcome except a cancel.
						ReportGenerator.GenerateErrorsAndWarningsReport(log, engine.SortedErrorsWarningsAndMessages);
						FlagGenerator.GenerateFlags(prj, engine.SortedErrorsWarningsAndMessages);
					}
					if (null != view)
					{
						view.PauseGraphicsCache(false);
					}
				}
			}
		}

		/// <summary>
		/// Sets the job notes.
		/// </summary>
		/// <param name="project">The TGO project.</param>
		/// <param name="prj">The VCE project.</param>
		private static void SetJobNotes(string project, VCEProject prj)
		{
			// A missing notes file is not an error; the project just keeps its current description
			// and user names.
			string notesFile = System.IO.Path.Combine(project, "jobnotes.txt");
			if (!System.IO.File.Exists(notesFile))
			{
				return;
			}

			// The notes are read using the platform's default text encoding.
			System.IO.StreamReader notesReader = new System.IO.StreamReader(notesFile, System.Text.Encoding.Default);
			string line;
			int charPos;
			string key;
			string keyValue;
			while ((line = notesReader.ReadLine()) != null)
			{
				if (!string.IsNullOrEmpty(line))
				{
					line = line.Trim();
					// Splits at the first colon only, so "Field Operator Name : crew A: north"
					// gives the key "Field Operator Name" and the value "crew A: north".
					charPos = line.IndexOf(':');
					if (charPos < 0)
					{
						// Lines with no colon carry no key and are skipped.
						continue;
					}
					key = line.Substring(0, charPos).Trim();
					keyValue = line.Substring(charPos + 1).Trim();
					// Keys must match exactly, including case. Unknown keys are ignored, and a
					// repeated key overwrites the earlier value, so the last one wins.
					if (key == "Description")
					{
						prj.Description = keyValue;
					}
					else if (key == "Field Operator Name")
					{
						prj.UserInfo.FieldOperatorName = keyValue;
					}
					else if (key == "Office User Name")
					{
						prj.UserInfo.OfficeUserName = keyValue;
					}
				}
			}
			// The reader is closed only after every line has been read.
			notesReader.Close();
		}

		/// <summary>
		/// Collects the messages from the ImportInformation Collection and puts them in the error record.
		/// </summary>
		/// <param name="prj">The project.</param>
		/// <param name="localError">The local errors.</param>
		/// <remarks>
		/// Unfortunately, ImportInformation Log messages are not a public part of the model.
		/// </remarks>
		private static void CancelImport(VCEProject prj, ConvertErrors localError)
		{
			// Every logged message is copied except those whose type is the enum's default value.
			foreach (LogMessage msg in ImportInformation.GetImportInformation(prj).AllMessages)
			{
				if (msg.Type != default(Brimeto.Sdk.UserInterfaces.LogReportMessageType))
				{
					localError.Errors.Add(msg.Message);
				}
			}
		}

		/// <summary>
		/// Converts the imported coordinates that carry an adjusted quality into adjusted coordinates.
		/// </summary>
		/// <param name="prj">The project.</param>
		private void ConvertImportedCoordinates(VCEProject prj)
		{
			RawDataContainer rawDataContainer = RawDataContainer.ProvideRawDataContainer(prj);
			if (null == rawDataContainer)
			{
				return;
			}

			// Each point id from the raw data is looked up in the concordance, and ids that do not
			// resolve to a Point are skipped.
			foreach (uint uId in rawDataContainer.AllPoints)
			{
				Point point = prj.Concordance[uId] as Point;
				if (null == point)
				{
					continue;
				}

				foreach (ICoordinate coordinate in point.Coordinates)
				{
					Imported imported = coordinate as Imported;
					if (null == imported)
					{
						continue;
					}

					// A coordinate qualifies if any one of its horizontal, elevation or ellipsoid
					// height components has Adjusted quality. Non-imported coordinates were
					// skipped above.
					if ((coordinate.HasComponent(CoordComponentType.GridHorizontal) && coordinate.GetComponent(CoordComponentType.GridHorizontal).CoordQuality == CoordQuality.Adjusted)
						|| (coordinate.HasComponent(CoordComponentType.GridElevation) && coordinate.GetComponent(CoordComponentType.GridElevation).CoordQuality == CoordQuality.Adjusted)
						|| (coordinate.HasComponent(CoordComponentType.GridEllipsoidHeight) && coordinate.GetComponent(CoordComponentType.GridEllipsoidHeight).CoordQuality == CoordQuality.Adjusted))
					{
						this.ConvertToAdjusted(prj, point, imported);
						// At most one imported coordinate is converted per point, and enumeration
						// stops right after ConvertToAdjusted has changed that point's
						// coordinates.
						break;
					}
				}
			}
		}

		/// <summary>
		/// Converts to Adjusted.
		/// </summary>
		/// <param name="prj">The PRJ.</param>
		/// <param name="pt">The pt.</param>
		/// <param name="imported">The imported.</param>
		private void ConvertToAdjusted(VCEProject prj, Point pt, Imported imported)
		{
			if (null == imported || null == pt)
			{
				return;
			}

			// Missing components stay at 0.0 with Unknown quality. For example, an imported
			// coordinate with only a horizontal part becomes an adjusted coordinate whose
			// elevation and height are 0.0 with Unknown quality.
			double newEasting = 0.0;
			double newNorthing = 0.0;
			double newElevation = 0.0;
			double newHeight = 0.0;
			CoordQuality CqNorthEasting = CoordQuality.Unknown;
			CoordQuality CqElevation = CoordQuality.Unknown;
			CoordQuality CqHeight = CoordQuality.Unknown;

			if (imported.HasComponent(CoordComponentType.GridHorizontal))
			{
				IComponent component = imported.GetComponent(CoordComponentType.GridHorizontal);
				// Index 0 holds the easting and index 1 the northing; the constructor below
				// receives them in that order.
				newEasting = component[0];
				newNorthing = component[1];
				CqNorthEasting = component.CoordQuality;
			}
			if (imported.HasComponent(CoordComponentType.GridElevation))
			{
				IComponent component1 = imported.GetComponent(CoordComponentType.GridElevation);
				newElevation = component1[0];
				CqElevation = component1.CoordQuality;
			}
			if (imported.HasComponent(CoordComponentType.GridEllipsoidHeight))
			{
				IComponent component2 = imported.GetComponent(CoordComponentType.GridEllipsoidHeight);
				newHeight = component2[0];
				CqHeight = component2.CoordQuality;
			}
			// The first conversion in a pass adds a TerraNET result block and marks it up to date,
			// complete and hidden. Later conversions skip this step through the flag, but if no
			// block comes back the flag stays false and the next conversion tries again.
			if (!this._adjustErrorFlag)
			{
				TerraNETResultBlock adjustedCoordResults = Results.ResultContainer.ProvideResultContainer(prj).Add(typeof(TerraNETResultBlock)) as TerraNETResultBlock;
				if (null != adjustedCoordResults)
				{
					adjustedCoordResults.AdjustmentUpToDate = true;
					adjustedCoordResults.ShowOnUI = false;
					adjustedCoordResults.UIStatus = TerraNETResultBlock.UI_Status.Complete;
					this._adjustErrorFlag = true;
				}
			}
			// The adjusted coordinate keeps the coordinate system of the imported one it replaces.
			Adjusted adjusted = new Adjusted(imported.CoordSystem, newEasting, newNorthing, CqNorthEasting, newElevation, CqElevation, newHeight, CqHeight);
			if (null == adjusted)
			{
				return;
			}
			// Clear the existing Imported Coordinate. Other level of coordinates will be recomputed.
			pt.RemoveCoordinate(imported);
			// Add the new Converted Coordinate
			AdjustedCoord.AddAdjustedCoord(prj, pt, adjusted);
		}
		#endregion // Public Methods
	}
}
