/*
 * Writes polygon boundaries and overlap settings to an emjson flight-path file, and the licence
 * feature CVCE3109 gates the exporter. GetPolysegs computes horizontal polysegs from a document's
 * polyseg entities and drops those with more than four nodes that cross themselves.
 * ExportToEmbotech writes a fixed EPSG 4326 header, then an overlaps block built from
 * EmjsonExportSettings, then one polygon per boundary with its coordinates converted from radians
 * to degrees. Resolution is held in the project's sub-unit, centimetres or inches as chosen by
 * GetSubUnits, and is converted to metres before it is written.
 */
namespace Brimeto.Vce.Data.SenseFly
{
  using System;
  using System.Collections.Generic;
  using System.IO;
  using System.Linq;
  using System.Runtime.InteropServices;

  using Newtonsoft.Json;

  using Brimeto.Vce.Coordinates;
  using Brimeto.Vce.Core;
  using Brimeto.Vce.Data.Interfaces;
  using Brimeto.Vce.Geometry;
  using Brimeto.Vce.Geometry.PolySeg;
  using Brimeto.Vce.Interfaces.Catalogs.TerrainModel;
  using Brimeto.Vce.Interfaces.Client;
  using Brimeto.Vce.Interfaces.SnapIn;
  using Brimeto.Vce.Interfaces.Units;
  using Brimeto.Vce.Interfaces.Units.Types;
  using Brimeto.Vce.License;
  using Brimeto.Vce.Units;

  [Brimeto.Vce.Data.Interfaces.ExportAtttribute][Guid("ECFD807B-655E-47A0-A4F7-1D0193CDED58")]
  public partial class EmjsonExporter : IExporter, ILicense
  {
    /// <summary>
    /// The exporter owns this one settings instance; the Settings setter discards assignments, so
    /// callers configure this object in place.
    /// </summary>
    private readonly EmjsonExportSettings settings = new EmjsonExportSettings();

    public string DefaultFileExtension => "emjson";

    public IExporterSettings Settings { get => this.settings; set { } }

    public ExporterGroup Group => ExporterGroup.Vehicle;

    public string Description => StringTable.EmjsonExporter_Description;

    public FileType ExportType => FileType.Binary;

    public string ProblemDescription => null;

    public event ProgressEventHandler Progress;

    public Feature[] LicenseCodes => new[] { Feature.CVCE3109 };

    /// <summary>
    /// The cast requires Server.TheServer to implement ILicenseServer; the call then asks whether
    /// every feature in LicenseCodes may be used.
    /// </summary>
    public bool IsLicenseValid()
    {
      return ((ILicenseServer)Server.TheServer).CanUseFeature(this.LicenseCodes);
    }

    private static IEnumerable<PolySeg> GetPolysegs(ICollectionOfEntities documentGraphicsEntities)
    {
      // Each IPolyseg entity must also be an IHorizontalPolyseg, or the cast throws. A polyseg
      // with four or fewer nodes is kept without the self-intersection test, while a five-node
      // ring that crosses itself is dropped.
      return documentGraphicsEntities.OfType<IPolyseg>()
        .Select(area => ((IHorizontalPolyseg)area).ComputePolySeg()).Where(
          polyseg => !(polyseg.Nodes().Count() > 4 && polyseg.SelfIntersect(true)));
    }

    private static void ExportToEmbotech(
      string filename,
      EmjsonExportSettings settings,
      IEnumerable<IEnumerable<Point3D>> boundaries,
      IProject project)
    {
      // File.CreateText overwrites any existing file, and disposing both writers flushes and
      // closes it even when writing throws.
      using (var streamWriter = File.CreateText(filename))
      using (var emjson = new JsonTextWriter(streamWriter))
      {
        emjson.Formatting = Formatting.Indented;

        emjson.WriteStartObject();
        emjson.WritePropertyName("type");
        emjson.WriteValue("Preplanned-Flightpath");

        emjson.WritePropertyName("crs");
        emjson.WriteStartObject();
        emjson.WritePropertyName("type");
        emjson.WriteValue("EPSG");

        emjson.WritePropertyName("properties");
        emjson.WriteStartObject();
        emjson.WritePropertyName("code");
        emjson.WriteValue(4326);
        emjson.WriteEndObject();

        emjson.WriteEndObject();

        emjson.WritePropertyName("overlaps");
        emjson.WriteStartObject();

        emjson.WritePropertyName("hasCustomSettings");
        emjson.WriteValue("true");

        // Each overlap field is written only when its setting is non-null. Resolution is converted
        // between the sub-unit and metres and rounded to one decimal place, so 150 cm is written
        // as 1.5.
        if (settings.Resolution != null)
        {
          emjson.WritePropertyName("resolution");
          emjson.WriteValue(Math.Round(
            project.Units.Linear.Convert(GetSubUnits(project), (double)settings.Resolution, LinearType.Meter), 1));
        }

        if (settings.LateralOverlap != null)
        {
          emjson.WritePropertyName("GSDOverlap");
          // Converts percent to a fraction, so a lateral overlap of 70 is written as 0.7.
          emjson.WriteValue(settings.LateralOverlap / 100);
        }

        if (settings.LongitudinalOverlap != null)
        {
          emjson.WritePropertyName("lineOverlap");
          emjson.WriteValue(settings.LongitudinalOverlap / 100);
        }

        emjson.WritePropertyName("additionalTriggerLocations");
        emjson.WriteStartArray();
        emjson.WriteEndArray();

        emjson.WriteEndObject();

        emjson.WritePropertyName("boundaries");
        emjson.WriteStartArray();

        foreach (var boundary in boundaries)
        {
          emjson.WriteStartObject();

          emjson.WritePropertyName("type");
          emjson.WriteValue("GeometryPolygon");

          emjson.WritePropertyName("geometry");
          emjson.WriteStartObject();

          emjson.WritePropertyName("type");
          emjson.WriteValue("Polygon");

          emjson.WritePropertyName("coordinates");
          emjson.WriteStartArray();

          // Each point adds two bare numbers, X then Y, to a single flat coordinates array, and no
          // Z value is written.
          foreach (var point in boundary)
          {
            emjson.WriteValue(Conversions.RadiansToDegrees(point.X));
            emjson.WriteValue(Conversions.RadiansToDegrees(point.Y));
          }

          emjson.WriteEndArray();

          emjson.WriteEndObject(); // geometry

          emjson.WritePropertyName("EMProperties"); // always empty
          emjson.WriteStartArray();
          emjson.WriteEndArray();

          emjson.WriteEndObject(); // boundary
        }

        emjson.WriteEndArray();

        emjson.WriteEndObject();
      }
    }

    /// <summary>
    /// Only a display type of exactly Meter selects centimetres, and every other display type
    /// yields inches.
    /// </summary>
    internal static LinearType GetSubUnits(IProject project)
    {
      // If the current unit is metric, use Centimeters, else use Inches
      return project.Units.Linear.DisplayType == LinearType.Meter ? LinearType.Centimeter : LinearType.Inch;
    }

    internal static string GetSubUnitsAcronym(IProject project)
    {
      // Looks up the sub-unit in the project's Linear unit table and returns that unit's suffix at
      // its own SuffixIndex; both casts throw if the project units are not these types.
      var subunits = (LinearUnit)((Linear)project.Units.Linear).Units[GetSubUnits(project)];

      return subunits.GetSuffix(subunits.SuffixIndex);
    }
  }
}
