/*
 * Reads and writes a small XML project-info file at a path fixed at construction, mapping its
 * child elements to and from a ProjectInfoModel. Reading goes through the out-parameter overload,
 * which checks that the file exists, calls the parameterless reader, logs any exception and maps
 * the outcome to a FileReadStatusType. The parameterless reader loads the document and hands each
 * element's text to a parse helper. Writing first fills blanks through ValidateModel, then builds
 * a fresh root, formats coordinates with the matching helpers, saves, and reports progress through
 * the shared diagnostics instance.
 */
using Brimeto.Solvarix.Storage.Core.Model;
using Brimeto.Solvarix.Storage.Core.Model.Info;
using Brimeto.Solvarix.Storage.Core.Types;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Brimeto.Solvarix.StringExtension;
using Brimeto.Solvarix.StringExtension.Type;
using Brimeto.Solvarix.Mathematics;
using Brimeto.Solvarix.IDiagnostics;
using Brimeto.Solvarix.IDiagnostics.Types;

namespace Brimeto.Solvarix.Storage.Pdt11.InfoXmlWorker
{
	/// <summary>
	/// Location is stored as three ';' parts, View as four ',' parts and ViewWgs as four ';' parts,
	/// so each parse helper and its matching formatter must keep the same separator and part count.
	/// </summary>
	public class InfoXmlFileWorker
	{
		#region Fields
		/// <summary>
		/// The diagnostics tag.
		/// </summary>
		private const string DiagnosticsTag = "InfoXmlFileWorker";
		/// <summary>
		/// The _ info XML path.
		/// </summary>
		private readonly string _infoXmlPath;
		/// <summary>
		/// The _tag description.
		/// </summary>
		private readonly string _tagDescription = "Description";
		/// <summary>
		/// The _tag string.
		/// </summary>
		private readonly string _tagString = "Tags";
		/// <summary>
		/// The _tag location.
		/// </summary>
		private readonly string _tagLocation = "Location";
		/// <summary>
		/// The _tag view.
		/// </summary>
		private readonly string _tagView = "View";
		/// <summary>
		/// tag viewwsg
		/// </summary>
		private readonly string _tagViewWgs = "ViewWGS";
		/// <summary>
		/// The _tag creation date
		/// </summary>
		private readonly string _tagCreationDate = "CreationDate";
		/// <summary>
		/// The _tag last modified
		/// </summary>
		private readonly string _tagLastModified = "LastModified";
		/// <summary>
		/// The _tag last modified by
		/// </summary>
		private readonly string _tagLastModifiedBy = "LastModifiedBy";
		/// <summary>
		/// The _ maps coordinate system
		/// </summary>
		private readonly string _tagMapsCoordinateSystem = "GlobalCrsId";
		/// <summary>
		/// The _tag symphony project identifier
		/// </summary>
		private readonly string _tagSymphonyProjectId = "SymphonyProjectId";

		/// <summary>
		/// The _diagnostics
		/// </summary>
		private readonly IDiagnostics.IDiagnostics _diagnostics;

		#endregion

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="InfoXmlFileWorker"/> class.
		/// </summary>
		/// <param name="diagnostics">Diagnostics instance.</param>
		/// <param name="infoXmlPath">The information XML path.</param>
		public InfoXmlFileWorker(IDiagnostics.IDiagnostics diagnostics, string infoXmlPath)
		{
			// Neither argument is checked here. A null or empty path is handled later: the readers
			// return NoFile or an empty model, and the writer only logs a 'not started' record.
			_diagnostics = diagnostics;
			_infoXmlPath = infoXmlPath;
		}
        #endregion


        #region Public methods

        /// <summary>
        /// Reads the project information.
        /// </summary>
        /// <param name="projectInfoModel">The project information.</param>
        /// <returns>Was the file read successfully.</returns>
        public FileReadStatusType ReadProjectInfoModel(out ProjectInfoModel projectInfoModel)
        {
            // A missing file yields NoFile without any diagnostics call; the parameterless reader
            // repeats this check but returns an empty model instead of a status.
            if (!File.Exists(_infoXmlPath))
            {
                projectInfoModel = null;
                return FileReadStatusType.NoFile;
            }

            try
            {
                // The parameterless reader returns a model on every path that does not throw, so
                // Success follows whenever it completes; malformed XML or other load failures end
                // up in the catch.
                projectInfoModel = ReadProjectInfoModel();

                if (projectInfoModel != null)
                {
                    return FileReadStatusType.Success;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the caller only sees Error with a null
                // model.
                _diagnostics.CommonDiagnostics(ex, "Error loading project info");
            }

            // Reached after a caught exception; the out parameter must still be assigned on this
            // path.
            projectInfoModel = null;
            return FileReadStatusType.Error;
        }

        /// <summary>
        /// Read project info model.
        /// </summary>
        /// <returns></returns>
        public ProjectInfoModel ReadProjectInfoModel()
        {
            // Error checking.
            if (string.IsNullOrEmpty(_infoXmlPath) || !File.Exists(_infoXmlPath))
            {
                // Unlike the overload above, a missing or unset path gives a default model rather
                // than a status.
                return new ProjectInfoModel();
            }

            // Load file into Xml document.
            var xdoc = XDocument.Load(_infoXmlPath);
            var rootElement = xdoc.Root;

            if (rootElement == null)
            {
                return new ProjectInfoModel();
            }

            // The null-conditional access leaves Description and Tags null when their elements are
            // absent, instead of throwing.
            var projectInfo = new ProjectInfoModel
            {
                Description = rootElement.Element(_tagDescription)?.Value,
                Tags = rootElement.Element(_tagString)?.Value
            };

            // A missing Location still gives a zeroed model plus a diagnostics entry, while View
            // and ViewWgs become null when missing or too short.
            projectInfo.Location = ParseEarthCoordinate(rootElement.Element(_tagLocation)?.Value);
            projectInfo.View = ParseCoordinateList(rootElement.Element(_tagView)?.Value);
            projectInfo.ViewWgs = ParseEarthCoordinateList(rootElement.Element(_tagViewWgs)?.Value);

            // The TryParse result is ignored: a missing or unparsable date leaves
            // default(DateTimeOffset), which the writer treats as unset and writes as an empty
            // element.
            DateTimeOffset.TryParse(rootElement.Element(_tagCreationDate)?.Value, out DateTimeOffset dateCreation);
            projectInfo.CreationDate = dateCreation;

            DateTimeOffset.TryParse(rootElement.Element(_tagLastModified)?.Value, out DateTimeOffset dateModified);
            projectInfo.LastModified = dateModified;                       

            // LastModifiedBy stays null when absent, unlike the two values below, which are never
            // null.
            projectInfo.LastModifiedBy = rootElement.Element(_tagLastModifiedBy)?.Value;

            projectInfo.GlobalCrsId = GetOrEmptyString(rootElement, _tagMapsCoordinateSystem);
            projectInfo.SymphonyProjectId = GetOrEmptyString(rootElement, _tagSymphonyProjectId);           

            return projectInfo;
        }        

        private string GetOrEmptyString(XElement element, string name)
        {
            // Both a missing element and an empty one give string.Empty.
            var value = element.Element(name)?.Value;
            return string.IsNullOrEmpty(value) ? string.Empty : value;
        }

        /// <summary>
        /// Replaces null or empty values in place, so the caller's own model is changed. After this
        /// step the formatters in the writer receive no null strings, and each list has at least
        /// one entry.
        /// </summary>
        private void ValidateModel(ProjectInfoModel projectInfo)
        {
            if (string.IsNullOrEmpty(projectInfo.Description))
                projectInfo.Description = string.Empty;

            if (string.IsNullOrEmpty(projectInfo.Tags))
                projectInfo.Tags = string.Empty;

            if (projectInfo.Location == null)
                projectInfo.Location = new EarthCoordinateModel();

            // An empty or null list becomes two default-constructed points. A list with a single
            // entry is kept, though, and CreateStringFromCoordinateList then writes it as an empty
            // string.
            if (projectInfo.View == null || !projectInfo.View.Any())
                projectInfo.View = new List<CoordinateModel> { new CoordinateModel(), new CoordinateModel() };

            if (projectInfo.ViewWgs == null || !projectInfo.ViewWgs.Any())
                projectInfo.ViewWgs = new List<EarthCoordinateModel> { new EarthCoordinateModel(), new EarthCoordinateModel() };

            if (string.IsNullOrEmpty(projectInfo.LastModifiedBy))
                projectInfo.LastModifiedBy = string.Empty;

            if (string.IsNullOrEmpty(projectInfo.GlobalCrsId))
                projectInfo.GlobalCrsId = string.Empty;

            if (string.IsNullOrEmpty(projectInfo.SymphonyProjectId))
                projectInfo.SymphonyProjectId = string.Empty;
        }

        /// <summary>
        /// Write project info model.
        /// </summary>
        /// <param name="projectInfo"></param>
        public void WriteProjectInfoModel(ProjectInfoModel projectInfo)
		{
            // With a null model or unset path, only a 'not started' record is saved and no file is
            // touched. The DestinationPath entry may hold a null or empty path here.
            if (projectInfo == null || string.IsNullOrEmpty(_infoXmlPath))
            {
                var diagnosticsDataStart = new Dictionary<string, string>
                {
                    { "FileType", "_INFO.xml" },
                    { "Action", "writing file" },
                    { "Status", "not started" },
                    { "DestinationPath", _infoXmlPath }
                };

                _diagnostics.SaveProjectDiagnostics(diagnosticsDataStart);

                return;
            }

            // The status moves from 'running' to 'finished'. If formatting or saving throws, the
            // exception propagates and no 'finished' record is saved.
            var diagnosticsData = new Dictionary<string, string>
            {
                { "FileType", "_INFO.xml" },
                { "Action", "writing file" },
                { "Status", "running" }
            };

            _diagnostics.SaveProjectDiagnostics(diagnosticsData);

            // Must run before formatting so every value written below is non-null.
            ValidateModel(projectInfo);

            // A new document is built on every write, so any elements the file held that this
            // class does not know are lost when it is overwritten.
            var xdoc = new XDocument();
            var rootElement = new XElement("SolvarixInfoFile");

			// On this fresh root each call appends a new element, so the file's element order
			// follows the order of these calls.
			GetOrCreateElement(rootElement, _tagDescription).Value = projectInfo.Description;
			GetOrCreateElement(rootElement, _tagString).Value = projectInfo.Tags;
			GetOrCreateElement(rootElement, _tagLocation).Value = CreateStringFromEarthCoordinate(projectInfo.Location);
			GetOrCreateElement(rootElement, _tagView).Value = CreateStringFromCoordinateList(projectInfo.View);
			GetOrCreateElement(rootElement, _tagViewWgs).Value = CreateStringFromEarthCoordinateList(projectInfo.ViewWgs);

			var creationMetaDataElement = GetOrCreateElement(rootElement, _tagCreationDate);
			// A default value means unset. Otherwise the "o" round-trip format keeps the offset,
			// and DateTimeOffset.TryParse in the reader accepts it.
			if (!Equals(projectInfo.CreationDate, default(DateTimeOffset)))
			{
				creationMetaDataElement.Value = projectInfo.CreationDate.ToString("o");
			}

			var lastModifiedMetaDataElement = GetOrCreateElement(rootElement, _tagLastModified);
			if (!Equals(projectInfo.LastModified, default(DateTimeOffset)))
			{
				lastModifiedMetaDataElement.Value = projectInfo.LastModified.ToString("o");
			}

			GetOrCreateElement(rootElement, _tagLastModifiedBy).Value = projectInfo.LastModifiedBy;
			GetOrCreateElement(rootElement, _tagMapsCoordinateSystem).Value = projectInfo.GlobalCrsId;
			GetOrCreateElement(rootElement, _tagSymphonyProjectId).Value = projectInfo.SymphonyProjectId;

			xdoc.Add(rootElement);
			// Save overwrites any existing file at the path.
			xdoc.Save(_infoXmlPath);

			var diagnosticsDataSuccess = new Dictionary<string, string>
			{
                { "FileType", "_INFO.xml" },
                { "Action", "writing file" },
                { "Status", "finished" }
			};

		    _diagnostics.SaveProjectDiagnostics(diagnosticsDataSuccess);
		}
        #endregion

        #region Helpers

        /// <summary>
        /// Never returns null. Empty input, or fewer than three ';' parts, logs a message and
        /// returns a default model. For example, "a;b" has two parts and gives the default model.
        /// Parts after the third are ignored, and each part falls back to 0.0 on its own.
        /// </summary>
        private EarthCoordinateModel ParseEarthCoordinate(string value)
		{
			var earthCoordinate = new EarthCoordinateModel();

			if (string.IsNullOrEmpty(value))
			{
                _diagnostics.CommonDiagnostics(DiagnosticsTag, "EarthCoordinate is empty or null");

                return earthCoordinate;
			}

			var parsedValue = value.Split(';').ToList();

			if (parsedValue.Count < 3)
			{
                _diagnostics.CommonDiagnostics(DiagnosticsTag, "EarthCoordinate is not there");

                return earthCoordinate;
			}

			var latitude = 0.0;
			// Reset to 0.0 on failure rather than relying on whatever the ref variable holds after
			// a failed call.
			if (!SolvarixStringExtension.ConvertToAngle(ref latitude, parsedValue[0], displayangleunittype.LATITUDE))
			{
				latitude = 0.0;
			}

			var longitude = 0.0;
			if (!SolvarixStringExtension.ConvertToAngle(ref longitude, parsedValue[1], displayangleunittype.LONGITUDE))
			{
				longitude = 0.0;
			}

			var altitude = 0.0;
			// Altitude is plain text read with getdouble, matching DisplayDistance in METRES on
			// the write side.
			if (!SolvarixStringExtension.getdouble(parsedValue[2], ref altitude))
			{
				altitude = 0.0;
			}

			earthCoordinate.Latitude = latitude;
			earthCoordinate.Longitude = longitude;
			earthCoordinate.Altitude = altitude;

			return earthCoordinate;
		}

		/// <summary>
		/// A null model is written as an empty element, which ParseEarthCoordinate later reads as
		/// empty and logs.
		/// </summary>
		private string CreateStringFromEarthCoordinate(EarthCoordinateModel value)
		{
			if (value == null)
			{
				return string.Empty;
			}

			SolvarixStringExtension.DisplayAngle(SolvarixUnits.DegreesToRadians(value.Latitude), out string latitude,
				displayangleunittype.LATITUDExp);
			SolvarixStringExtension.DisplayAngle(SolvarixUnits.DegreesToRadians(value.Longitude), out string longitude,
				displayangleunittype.LONGITUDExp);
			SolvarixStringExtension.DisplayDistance(value.Altitude, out string altitude, DistUnitType.METRES);

			// The three parts are joined with ';', matching the Split(';') in
			// ParseEarthCoordinate. Latitude is written with LATITUDExp and longitude with
			// LONGITUDExp, while reading uses the LATITUDE and LONGITUDE types,
			// so both sides must be changed together.
			return $"{latitude};{longitude};{altitude}";
		}

		/// <summary>
		/// Returns null, not an empty list, for missing input or fewer than four ',' parts. For
		/// example, "1.5, 2, 3, 4" gives the points (1.5, 2) and (3, 4); parts after the fourth are
		/// ignored.
		/// </summary>
		private List<CoordinateModel> ParseCoordinateList(string value)
		{
			if (string.IsNullOrEmpty(value))
			{
				return null;
			}

			// The formatter writes a space after each comma; ParseDouble's NumberStyles.Any allows
			// that leading whitespace.
			var parsedValue = value.Split(',').ToList();

			if (parsedValue.Count < 4)
			{
				return null;
			}

			var model1 = new CoordinateModel()
			{
				X = ParseDouble(parsedValue[0], 0),
				Y = ParseDouble(parsedValue[1], 0)
			};

			var model2 = new CoordinateModel()
			{
				X = ParseDouble(parsedValue[2], 0),
				Y = ParseDouble(parsedValue[3], 0)
			};

			return new List<CoordinateModel> { model1, model2 };
		}

		/// <summary>
		/// Writes the first two points with three decimals in invariant culture, so 1234.5678
		/// becomes 1234.568 and finer precision is lost on a round trip. Extra points are dropped.
		/// </summary>
		private string CreateStringFromCoordinateList(List<CoordinateModel> value)
		{
			if (value == null || value.Count < 2 || value[0] == null || value[1] == null)
			{
				return string.Empty;
			}

			return $"{value[0].X.ToString("F3", CultureInfo.InvariantCulture)}, {value[0].Y.ToString("F3", CultureInfo.InvariantCulture)}, {value[1].X.ToString("F3", CultureInfo.InvariantCulture)}, {value[1].Y.ToString("F3", CultureInfo.InvariantCulture)}";
		}

		/// <summary>
		/// Follows the same rules as ParseCoordinateList but splits on ';' and reads
		/// latitude/longitude pairs; any unreadable part becomes 0.
		/// </summary>
		private List<EarthCoordinateModel> ParseEarthCoordinateList(string value)
		{
			if (string.IsNullOrEmpty(value))
			{
				return null;
			}

			var parsedValue = value.Split(';').ToList();

			if (parsedValue.Count < 4)
			{
				return null;
			}

			var model1 = new EarthCoordinateModel()
			{
				Latitude = ParseToAngleParseToAngle(parsedValue[0], displayangleunittype.LATITUDE, 0),
				Longitude = ParseToAngleParseToAngle(parsedValue[1], displayangleunittype.LONGITUDE, 0)
			};

			var model2 = new EarthCoordinateModel()
			{
				Latitude = ParseToAngleParseToAngle(parsedValue[2], displayangleunittype.LATITUDE, 0),
				Longitude = ParseToAngleParseToAngle(parsedValue[3], displayangleunittype.LONGITUDE, 0)
			};

			return new List<EarthCoordinateModel> { model1, model2 };
		}

		/// <summary>
		/// Each value goes through the double overload of ParseToAngleParseToAngle with the xp
		/// angle types, while reading uses the plain LATITUDE and LONGITUDE types.
		/// </summary>
		private string CreateStringFromEarthCoordinateList(List<EarthCoordinateModel> value)
		{
			if (value == null || value.Count < 2 || value[0] == null || value[1] == null)
			{
				return string.Empty;
			}

			return
				$"{ParseToAngleParseToAngle(value[0].Latitude, displayangleunittype.LATITUDExp)};{ParseToAngleParseToAngle(value[0].Longitude, displayangleunittype.LONGITUDExp)};{ParseToAngleParseToAngle(value[1].Latitude, displayangleunittype.LATITUDExp)};{ParseToAngleParseToAngle(value[1].Longitude, displayangleunittype.LONGITUDExp)}";
		}

		/// <summary>
		/// This string overload parses with ConvertToAngle and falls back to defaultValue; every
		/// caller here passes 0.
		/// </summary>
		private double ParseToAngleParseToAngle(string value, displayangleunittype displayAngleUnitType,
			double defaultValue)
		{
			var angle = 0.0;
			if (SolvarixStringExtension.ConvertToAngle(ref angle, value, displayAngleUnitType))
			{
				return angle;
			}

			return defaultValue;
		}

		/// <summary>
		/// This double overload passes the value through DegreesToRadians before DisplayAngle, the
		/// same conversion CreateStringFromEarthCoordinate applies.
		/// </summary>
		private string ParseToAngleParseToAngle(double value, displayangleunittype displayAngleUnitType)
		{
			SolvarixStringExtension.DisplayAngle(SolvarixUnits.DegreesToRadians(value),
				out string returnString, displayAngleUnitType);

			return returnString;
		}

		private double ParseDouble(string value, double defaultValue)
		{
			// The invariant culture keeps '.' as the decimal separator whatever the machine's
			// culture, matching the formatter above.
			if (double.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out double d))
			{
				return d;
			}

			return defaultValue;
		}

		private XElement GetOrCreateElement(XElement rootElement, string name)
		{
			// Only the first child with this name is reused; otherwise a new element is appended.
			var element = rootElement.Element(name);
			if (element == null)
			{
				element = new XElement(name);
				rootElement.Add(element);
			}

			return element;
		}
#endregion
	}
}
