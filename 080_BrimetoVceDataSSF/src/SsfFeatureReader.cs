/*
 * Turns SSF feature records into project points, linestrings and polygons with imported
 * coordinates, driven by callbacks from SsfBaseReader. For each feature, the base reader calls
 * ProcessBeginFeature, then ProcessAttribute (which creates the feature from the schema mappings),
 * then any positions, offsets, vertices and measurement points, and finally ProcessEndFeature.
 * _status tracks an outer surveyed feature and at most one nested computed feature, and selects
 * which feature and compound construction the Feature and _construction properties return. GNSS
 * positions collect in an averaging or track construction attached to the current compound
 * construction; offset records replace that construction with a geometric one. At the end of a
 * feature, UpdateFeatureObservation recalculates the construction and writes raw-data coordinates
 * and points.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Brimeto.Configuration.Configurations;
using Brimeto.MGISSDK.Data.Common;
using Brimeto.MGISSDK.Positions;
using Brimeto.MGISSDK.Utilities;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.Transactions;
using Brimeto.Vce.Data.GNSSData;
using Brimeto.Vce.Data.Import;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Features;
using Brimeto.Vce.Features.FeatureCoding;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Coordinates;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.Data;
using Brimeto.Vce.Interfaces.FeatureCoding;
using Brimeto.Vce.Interfaces.FeatureDefinitions;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.SnapIn;
using IFeatureDefinition = Brimeto.Vce.Interfaces.FeatureDefinitions.IFeatureDefinition;

namespace Brimeto.Vce.Data.SSF {
  /// <summary>
  /// Reads SSF Features as Quickmarks, Manual Points, Manual Lines, etc.
  /// </summary>
  internal partial class SsfFeatureReader : SsfBaseReader {
    #region Data Members.

    /// <summary>
    /// Project that receives every created point, line and polygon and whose containers are
    /// searched for layers and names.
    /// </summary>
    private readonly Project _project;
    /// <summary>
    /// Skip flag recorded by the latest ProcessBeginFeature; ProcessEndFeature copies it back into
    /// _isSkippingFeature.
    /// </summary>
    private bool _wasSkippingFeature;
    /// <summary>
    /// Unknown outside any feature, IsSurveyed inside the outer feature, IsComputed inside a nested
    /// one; the helper properties below all read it.
    /// </summary>
    private FeatureReadingStatus _status;
    private bool _isSkippingFeature;
    /// <summary>
    /// Chooses AveragePointConstruction or TrackConstruction in StartInFeature, and manual point or
    /// manual track handling in ProcessPoint.
    /// </summary>
    private bool _vertexCanBeAveraged;
    /// <summary>
    /// Value saved by ProcessBeginMeasurementPoint and put back by ProcessEndMeasurementPoint, so a
    /// measurement point does not change the averaging mode of its feature.
    /// </summary>
    private bool _previousVertexCanBeAveraged;
    /// <summary>
    /// Feature of the nested (computed) level; set by ProcessAttribute and cleared when the nested
    /// level ends.
    /// </summary>
    private IFeature _computedPointFeature;
    private IFeature _surveyPointFeature;
    /// <summary>
    /// Whether each level has point geometry; if the outer level does, a nested feature is
    /// rejected, and the outer value is restored into _vertexCanBeAveraged when a nested feature
    /// ends.
    /// </summary>
    private bool _computedPointCanBeAveraged;
    private bool _surveyPointCanBeAveraged;
    /// <summary>
    /// Raw data block that receives raw coordinates and the serial numbers of every object created
    /// here.
    /// </summary>
    private readonly RawDataBlock _rawData;
    /// <summary>
    /// Next number for generated point, line and polygon names; the constructor raises it above
    /// existing numeric names, and each created object uses one value.
    /// </summary>
    private int _quickmarkIndex = 1;
    /// <summary>
    /// Antenna values from the latest survey station record; they apply to every later position.
    /// </summary>
    private double _antennaHeight;
    private string _antennaType;
    private string _measurementMethod;
    private AntennaSettings _antennaSettings;

    /// <summary>
    /// Absolute GPS time of the latest accepted sigma record; only a position with exactly this
    /// time gets its accuracies.
    /// </summary>
    private double _gpsTime;
    private PositionSigmaInfo _sigmaInfo;
    /// <summary>
    /// DOP values from the latest DOP record, copied onto every later position.
    /// </summary>
    private float _hDOP;
    private float _pDOP;
    private string _satellitePRNs;
    /// <summary>
    /// GPS time of the last collected position; a following position with the same time is dropped.
    /// </summary>
    private double? _lastPosition;

    /// <summary>
    /// Holds the current positions being processed from the file.
    /// </summary>
    private List<GnssPosition> _positionCollection = new List<GnssPosition>();

    /// <summary>
    /// GNSS construction currently open, or null; StopInFeature recalculates it and clears it.
    /// </summary>
    private GNSSConstruction _gnssConstruction;
    private CompoundConstruction _computedPointConstruction;
    private CompoundConstruction _surveyPointConstruction;

    /// <summary>
    /// Construction of the current level; when _status is Unknown it returns the computed-level
    /// one.
    /// </summary>
    private CompoundConstruction _construction {
      get { return _status == FeatureReadingStatus.IsSurveyed ? _surveyPointConstruction : _computedPointConstruction; }
    }
    /// <summary>
    /// Any status ordered after Unknown counts as being inside a feature.
    /// </summary>
    private bool IsReadingOnFeature {
      get { return _status > FeatureReadingStatus.Unknown; }
    }

    private bool IsOnComputedFeature {
      get { return _status == FeatureReadingStatus.IsComputed; }
    }

    /// <summary>
    /// Feature of the current level, chosen the same way as _construction.
    /// </summary>
    private IFeature Feature {
      get { return _status == FeatureReadingStatus.IsSurveyed ? _surveyPointFeature : _computedPointFeature; }
    }

    /// <summary>
    /// May be null; every warning is guarded so the import runs without a log.
    /// </summary>
    private readonly IImportInformation _importInformation;
    /// <summary>
    /// Layer serial found from the file name; given to each vertex point created for lines and
    /// areas.
    /// </summary>
    private uint _layerID;
    /// <summary>
    /// Entities for the map session; allocated only for GNSSRawDataBlock, otherwise null, which
    /// turns off entity collection and the session in AfterReading.
    /// </summary>
    private List<MGisEntity> _mapRequestFeatures;
    private readonly List<string> _relatedFiles = new List<string>();

    #endregion

    /// <summary>
    /// Binds the reader to the project and raw data block, finds the file's layer, points the
    /// antenna store at the antenna configuration folder, and seeds _quickmarkIndex from existing
    /// names.
    /// </summary>
    public SsfFeatureReader(Project project, IFeatureDefinitionBlock featureDefinitionBlock, RawDataBlock rawDataBlock, string filePath, IImportInformation importInformation)
      : base(filePath) {

      _rawData = rawDataBlock;
      _importInformation = importInformation;
      _project = project;
      // The entity list exists only for GNSS raw data; other blocks skip all map-session work.
      _mapRequestFeatures = _rawData is GNSSRawDataBlock ? new List<MGisEntity>() : null;

      var layerCollection = _project.GetMemberContainer(MandatoryContainers.LayerCollection) as LayerCollection;
      // Layer looked up by the file name, extension included.
      _layerID = FindLayerSerial(Path.GetFileName(filePath), layerCollection, true);

      // Antenna definitions are read from the folder that holds the antenna configuration file.
      AntennaStore.ConfigurationFolder = Path.GetDirectoryName(Server.TheServer.GetConfiguration<AntennaConfiguration>().FilePath);

      // Get Max point id number from project
      // Stop at first non-digit value
      foreach (Point point in PointCollection.ProvidePointCollection(_project)) {
        // Takes only the leading run of digits: "105A" gives "105" and raises the index to 106;
        // "A12" gives an empty string and is ignored.
        char[] charArr = point.Name.ToCharArray();
        var t = charArr.TakeWhile(
          c => "0123456789".Contains(c));
        string numericPointName = new string(t.ToArray());
        if (string.IsNullOrEmpty(numericPointName) == false) {
          int numericValue;
          // TryParse rejects digit runs beyond the int range, so such names do not affect the
          // index.
          if (int.TryParse(numericPointName, out numericValue) == true) {
            if (_quickmarkIndex <= numericValue) {
              _quickmarkIndex = numericValue + 1;
            }
          }
        }
      }

      // Get Max Alignment Element Name from project
      foreach (ISnapIn snapIn in _project.GetMemberContainer(MandatoryContainers.WorldView)) {
        // Linestring names count only when the whole name is an integer, unlike point names, which
        // count by their leading digits.
        if (snapIn is Linestring) {
          int numericValue;
          if (int.TryParse(((Linestring)snapIn).Name, out numericValue) == true) {
            if (_quickmarkIndex <= numericValue) {
              _quickmarkIndex = numericValue + 1;
            }
          }
        }
      }
    }

    #region SsfBaseReader Overrides

    /// <summary>
    /// Creates/reads a new feature at the Raw Data level.
    /// </summary>
    protected override void ProcessBeginFeature(SsfFeatureStatus status, SsfGeometryType geometryType, bool isShown, bool autoUpdateMeasurements, float version) {
      // A begin record while a nested feature is still open would be a third level, which is
      // rejected.
      if (IsOnComputedFeature) {
        throw new Exception(Resources.SsfFeatureReader_ImportError_MalformedBeginFeature);
      }

      // Closes any open GNSS construction so that positions read earlier are not merged into the
      // new feature.
      StopInFeature();

      // Records the skip decision for both flags; a skipped feature leaves _status unchanged, so
      // its records are ignored until its end record.
      _isSkippingFeature = ShouldSkipFeature(status, isShown);
      _wasSkippingFeature = _isSkippingFeature;
      if (_isSkippingFeature == true) {
        return;
      }

      // Only point geometry averages its positions; lines and areas collect tracks.
      _vertexCanBeAveraged = (geometryType == SsfGeometryType.Point);

      // The first feature found is the outer level.
      if (IsReadingOnFeature == false) {
        // First feature found is the outer feature
        _status = FeatureReadingStatus.IsSurveyed;
        _surveyPointCanBeAveraged = _vertexCanBeAveraged;
        return;
      }

      // A point outer feature cannot contain a nested feature.
      if (_surveyPointCanBeAveraged == true) {
        throw new Exception(Resources.SsfFeatureReader_ImportError_NestedFeatures);
      }

      // Nested feature
      _status = FeatureReadingStatus.IsComputed;
      _computedPointCanBeAveraged = _vertexCanBeAveraged;
    }

    /// <summary>
    /// Checks to see if a feature should be skipped.
    /// </summary>
    private bool ShouldSkipFeature(SsfFeatureStatus status, bool isShown) {
      // A hidden feature is tested before a deleted one, so a hidden deleted feature logs only the
      // hidden warning.
      if (isShown == false) {
        if (_importInformation != null) {
          _importInformation.AddMessage(LogReportMessageType.Warn, Resources.SsfFeatureReader_ImportWarning_SkippingQuickmark, 0);
        }
        return true;
      }

      if (status == SsfFeatureStatus.Deleted) {
        if (_importInformation != null) {
          _importInformation.AddMessage(LogReportMessageType.Warn, Resources.SsfFeatureReader_ImportWarning_SkippingDeletedFeature, 0);
        }
        return true;
      }

      return false;
    }

    /// <summary>
    /// Called after reading an entire feature.  SSF Features will always have an end tag.
    /// This method is always called if ProcessBeginFeature is called.
    /// </summary>
    protected override void ProcessEndFeature() {
      // Takes the flag that was in force for this feature, then restores the one recorded at
      // begin, so a skip set by ProcessAttribute also ends here.
      bool wasSkipping = _isSkippingFeature;
      _isSkippingFeature = _wasSkippingFeature;

      if (wasSkipping == true) {
        return;
      }

      // An end record with no open feature means the begin and end records do not pair up.
      if (IsReadingOnFeature == false) {
        throw new Exception(Resources.SsfFeatureReader_ImportError_MalformedEndFeature);
      }

      // Ending a nested feature commits its geometry and returns to the outer level with the outer
      // averaging mode.
      if (IsOnComputedFeature == true) {
        if (_computedPointFeature != null) {
          UpdateFeatureObservation();
        }
        _computedPointFeature = null;
        _status = FeatureReadingStatus.IsSurveyed;
        _computedPointConstruction = null;
        _vertexCanBeAveraged = _surveyPointCanBeAveraged;
        return;
      }

      // Ending the outer feature commits its geometry and leaves the reader outside any feature.
      if (_surveyPointFeature != null) {
        UpdateFeatureObservation();
      }
      _surveyPointFeature = null;
      _surveyPointConstruction = null;
      _status = FeatureReadingStatus.Unknown;
    }

    /// <summary>
    /// Called after reading an SSF Attribute.
    /// </summary>
    protected override void ProcessAttribute(string value) {
      if (_isSkippingFeature == true) {
        return;
      }

      if (IsReadingOnFeature == false) {
        throw new Exception(Resources.SsfFeatureReader_ImportError_AttributeWithoutFeature);
      }

      // First we look for feature definitions. They carry the attribute definitions with them.
      IFeatureDefinition importedDefinition = null;
      if (Importer.SsfSchemaMappings.FeatureReference.ContainsKey(value)) {
        importedDefinition = Importer.SsfSchemaMappings.FeatureReference[value];
      } else if (Importer.SsfSchemaMappings.MenuItemReference.ContainsKey(value)) {
        // If there is no feature, there may be a MenuItem and Attribute.
        // MenuItem and Attribute are required to set Attribute Name and Group Names
        DictionaryItem menuItem = Importer.SsfSchemaMappings.MenuItemReference[value];
        IAttributeDefinition attr = Importer.SsfSchemaMappings.AttributeReference[menuItem.OwnerId];
        // The list attribute is found by the name of the menu item's owning attribute definition;
        // if the feature has none, the menu value is ignored.
        IListAttribute menuItemListAttribute = Feature.Attributes.Values.OfType<IAttributeBase>().FirstOrDefault(a => a.Name == attr.Name) as IListAttribute;
        if (menuItemListAttribute != null) {
          menuItemListAttribute.Value = menuItem.Name;
        }
        return;
      } else {
        throw new Exception(Resources.SsfFeatureReader_ImportError_FeatureCodeMissingInMapping + value);
      }

      // A code that is mapped to no definition drops the feature: the level is reset and its
      // remaining records are skipped until its end record.
      if (importedDefinition == null) {
        _isSkippingFeature = true;

        if (IsOnComputedFeature == true) {
          _computedPointFeature = null;
          _status = FeatureReadingStatus.IsSurveyed;
          _computedPointConstruction = null;
          _vertexCanBeAveraged = _surveyPointCanBeAveraged;
        }
        else {
          _surveyPointFeature = null;
          _status = FeatureReadingStatus.Unknown;
          _surveyPointConstruction = null;
        }
        return;
      }

      // Creates the host object and the feature; a second feature code at the same level replaces
      // the feature reference.
      IFeature feature = CreateFeature(importedDefinition, _rawData);

      if (IsOnComputedFeature == false) {
        _surveyPointFeature = feature;
        // A path construction is made once per level and only for non-point features; point
        // features get theirs later from positions, offsets or ProcessPoint.
        if (_surveyPointConstruction == null) {
          if (_surveyPointCanBeAveraged == false) {
            // Only features that are not averaged points get a path construction.
            AddSurveyPointConstructionToPolyline(feature);
          }
        }
      }
      else {
        _computedPointFeature = feature;
        if (_computedPointConstruction == null) {
          if (_computedPointCanBeAveraged == false) {
            AddSurveyPointConstructionToPolyline(feature);
          }
        }
      }

      // Later steps run only when the code has an entry in MenuItemXRef.
      string alignmentNameAttribute = null;
      if (Importer.SsfSchemaMappings.MenuItemXRef.ContainsKey(value) == true) {
        alignmentNameAttribute = Importer.SsfSchemaMappings.MenuItemXRef[value];
      }

      if (alignmentNameAttribute == null) {
        return;
      }

      if (Importer.SsfSchemaMappings.MenuItemXRef.ContainsKey(value) == true) {
        string userDefinedStringAttributeName = Importer.SsfSchemaMappings.MenuItemXRef[value];
      } else {
        string message = DefaultCultureResources.SsfFeatureReader_ImportWarning_UnrecognizedCode;
        message = string.Format(message, value);
        if (_importInformation != null) {
          _importInformation.AddMessage(LogReportMessageType.Warn, message, 0);
        }
      }
    }

    /// <summary>
    /// Called after reading an SSF Feature Code and its associated numeric value.
    /// </summary>
    protected override void ProcessNumericData(string attributeName, float menuValue, double numericValue) {
      // Any failure here becomes a warning naming the attribute and value, so one bad numeric
      // record does not stop the import.
      try {
        if (_isSkippingFeature == true) {
          return;
        }

        if (IsReadingOnFeature == false) {
          throw new Exception(Resources.SsfFeatureReader_ImportError_HeightWithoutFeature);
        }

        if (Feature == null) {
          throw new Exception(Resources.SsfFeatureReader_ImportError_InvalidFeatureObject);
        }

        // Check for an attribute mapping in the attribute cross-reference
        IAttributeDefinition attDefinition = null;
        if (Importer.SsfSchemaMappings.AttributeReference.ContainsKey(attributeName)) {
          attDefinition = Importer.SsfSchemaMappings.AttributeReference[attributeName];
        }

        // The feature attribute is matched by the name of the mapped attribute definition.
        IAttributeBase attribute = Feature.Attributes.Values.OfType<IAttributeBase>().FirstOrDefault(a => a.Name == attDefinition.Name);
        if (attribute != null) {
          try {
            // A value the attribute cannot accept is reported as a type mismatch.
            attribute.SetValue(numericValue);
          } catch (Exception) {
            throw new Exception(Resources.SsfFeatureReader_ImportError_MisMatchedTypes);
          }
          return;
        }

        throw new Exception(Resources.SsfFeatureReader_ImportError_InvalidAttributeForCode);
      } catch (Exception e) {
        string message = Resources.SsfFeatureReader_ImportWarning_ProcessNumericData;
        message = string.Format(message, attributeName, numericValue, e.Message);
        if (_importInformation != null) {
          _importInformation.AddMessage(LogReportMessageType.Warn, message, 0);
        }
      }
    }

    /// <summary>
    /// Parses SSF date format to create a .NET DateTime from the component parts of the SSF date.
    /// The order of the components is given by the format.
    /// </summary>
    /// <param name="date">SsfDate value as string.</param>
    /// <param name="format">either SsfXCultNeutMdyFormat, SsfXCultNeutDmyFormat or SsfXCultNeutYmdFormat.</param>
    /// <param name="dt">DateTime output.</param>
    /// <returns></returns>
    private bool TryParseDateTime(string date, string format, out DateTime dt) {
      // Splits the text on the date separator into exactly three Int16 fields. It assigns them to
      // day, month and year by the matching format constant and rejects zero fields. Any
      // exception, such as non-numeric text, an overflow or an impossible date, makes it return
      // false with dt left at its default.
      dt = new DateTime();
      try {
        string[] dtSplit = date.Split(Resources.SsfFeatureReader_ImportField_DateSeparator.ToCharArray());
        if (dtSplit.GetLength(0) != 3) {
          throw new Exception(Resources.SsfFeatureReader_ImportError_InvalidFormatDateTime);
        }
        Int16 first = Convert.ToInt16(dtSplit[0]);
        Int16 second = Convert.ToInt16(dtSplit[1]);
        Int16 third = Convert.ToInt16(dtSplit[2]);
        Int16 day, month, year;
        if (format == SsfXCultNeutMdyFormat) {
          day = first;
          month = second;
          year = third;
        } else if (format == SsfXCultNeutDmyFormat) {
          day = second;
          month = first;
          year = third;
        } else if (format == SsfXCultNeutYmdFormat) {
          day = third;
          month = second;
          year = first;
        } else {
          throw new Exception(Resources.SsfFeatureReader_ImportError_InvalidFormatDateTime);
        }
        if (day == 0 || month == 0 || year == 0) {
          throw new Exception(Resources.SsfFeatureReader_ImportError_InvalidFormatDateTime);
        }

        // Small years are widened: below EpochAD they get EpochTD added, below TD_AD_trans they
        // get EpochAD added, and larger years are used as they are.
        if (year < YearSubtype.EpochAD) {
          year += YearSubtype.EpochTD;
        } else if (year < YearSubtype.TD_AD_trans) {
          year += YearSubtype.EpochAD;
        }
        dt = new DateTime(year, month, day);

      } catch {
        return false;
      }
      return true;
    }

    #endregion

    #region Accessors / Modifiers

    public List<string> RelatedFiles {
      get { return _relatedFiles; }
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Creates a new feature in the project.
    /// </summary>
    /// <param name="featureDefinition"></param>
    /// <param name="importedData"></param>
    /// <returns></returns>
    private IFeature CreateFeature(IFeatureDefinition featureDefinition, RawDataBlock importedData) {
      Point point = null;
      Linestring line = null;
      Polygon polygon = null;

      string lineName = featureDefinition.Name;

      GeometryTypes geometryType = featureDefinition.GeometryType;

      WorldView worldView = _project.GetMemberContainer(MandatoryContainers.WorldView) as WorldView;

      LayerCollection layerCollection = _project.GetMemberContainer(MandatoryContainers.LayerCollection) as LayerCollection;
      switch (geometryType) {
        case GeometryTypes.None:
          if (point == null) {
            // The name comes from the quickmark format and the current index, which is then
            // incremented.
            point = Point.CreatePoint(_project, string.Format(Resources.SsfFeatureReader_ImportField_QuickmarkName, _quickmarkIndex++));
            point.PointIdVisibility = PointLabelVisibility.On;
            point.PointElevationVisibility = PointLabelVisibility.On;
            point.PointFeatureCodeVisibility = PointLabelVisibility.On;
            importedData.RelatedObjects.Add(point.SerialNumber);
            break;
          }

          point.RemoveCoordinates();

          break;

        case GeometryTypes.Vector:
          new Brimeto.Vce.Geometry.PolySeg.PolySeg();

          if (line == null) {
            line = (Linestring)worldView.Add(typeof(Linestring));
            importedData.RelatedObjects.Add(line.SerialNumber);
            break;
          }

          while (line.ElementCount > 0) {
            line.RemoveElementAt(0);
          }

          break;

        case GeometryTypes.Area:
          if (polygon == null) {
            polygon = (Polygon)worldView.Add(typeof(Polygon));
            importedData.RelatedObjects.Add(polygon.SerialNumber);
            break;
          }

          while (polygon.ElementCount > 0) {
            polygon.RemoveElementAt(0);
          }

          break;
      }

      IFeature feature = null;
      if (point != null) {
        feature = ((IPointFeatureHost)point).CreateAndHost((IPointFeatureDefinition)featureDefinition);
        point.Layer = FindLayerSerial(lineName, layerCollection, false);
      }

      // Project internals give access to the concordance, which resolves definitions by serial
      // number.
      IProjectInternals pompeii = _project;
      if ((line != null) && (pompeii != null)) {
        // The line definition is found again by serial, and its default line definition is looked
        // up from it.
        ILineFeatureDefinition featureDefinedLine = (ILineFeatureDefinition)pompeii.Concordance.Lookup(featureDefinition.SerialNumber);
        ILineDefinition lineDef = (ILineDefinition)pompeii.Concordance.Lookup(featureDefinedLine.DefaultLineDefinition);
        feature = ((ILineFeatureHost)line).CreateAndHost(featureDefinedLine, lineDef);
        line.Layer = FindLayerSerial(lineName, layerCollection, false);
        // Lines and polygons also consume a quickmark number for their name.
        line.Name = string.Format(Resources.SsfFeatureReader_ImportField_QuickmarkName, _quickmarkIndex++);
      }

      if ((polygon != null) && (pompeii != null)) {
        IPolygonFeatureDefinition featureDefinedPolygon = (IPolygonFeatureDefinition)pompeii.Concordance.Lookup(featureDefinition.SerialNumber);
        feature = ((IPolygonFeatureHost)polygon).CreateAndHost(featureDefinedPolygon);
        polygon.Layer = FindLayerSerial(lineName, layerCollection, false);
        polygon.Name = string.Format(Resources.SsfFeatureReader_ImportField_QuickmarkName, _quickmarkIndex++);
      }

      return feature;
    }

    /// <summary>
    /// Associates a feature with a feature code host.
    /// </summary>
    /// <param name="host"></param>
    /// <param name="featureDefinition"></param>
    /// <param name="project"></param>
    private static void ApplyFeatureCode(IFeatureCodeHost host, IFeatureDefinition featureDefinition, Project project) {
      try {
        FeatureCodeObservation fco = new FeatureCodeObservation(project);

        if (fco.ValidateFeatureCode(featureDefinition.Code)) {
          fco.UpdateFeatureCode(featureDefinition.Code);
          UpdateFco(host, fco, project);
        }
      }
      catch { }
    }

    /// <summary>
    /// Update a feature code observation.
    /// </summary>
    /// <param name="host">IFeatureCodeHost</param>
    /// <param name="fco">FeatureCodeObservation</param>
    /// <param name="project">Project</param>
    private static void UpdateFco(IFeatureCodeHost host, FeatureCodeObservation fco, Project project) {
      // A fresh observation is populated from the host; with a non-null fco it takes fco's feature
      // nodes and updates the raw feature, otherwise it stays only populated.
      FeatureCodeObservation observation = new FeatureCodeObservation(project);
      observation.Populate(host);

      if (fco != null) {
        observation.UpdateFeatureNodes(fco.FeatureNodeList);
        observation.UpdateRawFeature();
      }
    }

    /// <summary>
    /// Captures SurveyStation record.
    /// </summary>
    protected override void ProcessSurveyStation(SurveyStation nRecord) {
      // Antenna height is parsed with the invariant culture and throws on text it cannot parse.
      _antennaHeight = double.Parse(nRecord.AntennaHeight, CultureInfo.InvariantCulture);

      byte[] hc = new byte[2];
      // The height code becomes a one-character ASCII string used as the measurement method.
      hc[0] = (byte)nRecord.HeightCode;

      _antennaType = nRecord.AntennaType;
      _measurementMethod = Encoding.ASCII.GetString(hc, 0, 1);

      // Settings are rebuilt only when both type and method are present; otherwise any earlier
      // settings stay in use.
      if (!string.IsNullOrEmpty(_antennaType) && !string.IsNullOrEmpty(_measurementMethod)) {
        _antennaSettings = new AntennaSettings();

        _antennaSettings.AntennaType = _antennaType;
        _antennaSettings.ApplyAntennaAdjustment = true;
        _antennaSettings.MeasurementMethod = _measurementMethod;
        _antennaSettings.AntennaHeight = _antennaHeight + AntennaSettings.ConvertCategoryIndexToOffsetMeters(0);
      }
    }

    /// <summary>
    /// Managed the observed position for a feature.
    /// </summary>
    protected override void ProcessPositionDeltaF(
      float deltaLat, float deltaLong, float deltaHeight, float deltaTime,
      ushort measurementMode) {
      // Positions are rebuilt from deltas added to the reference values held by the base reader.
      if (_isSkippingFeature == true) {
        return;
      }

      GnssPosition position = new GnssPosition();
      position.Latitude = _referenceLatitude + deltaLat;
      position.Longitude = _referenceLongitude + deltaLong;
      position.Altitude = _referenceHeight + deltaHeight;
      position.GPSTime = _referenceGpsTime + deltaTime;
      position.CorrectionStatus = GetPositionStatus(measurementMode);
      position.AntennaHeight = _antennaHeight;

      if (_antennaSettings != null) {
        // The antenna-adjusted altitude is set only after a survey station record has produced
        // settings.
        position.AntennaAdjustedAltitude = position.Altitude - _antennaSettings.GetActualAntennaHeight();
      }

      // When every bit of 0x0D is set in the mode, the position is used as a manual coordinate by
      // ProcessPoint and skips sigma, DOP, duplicate checks and the GNSS construction.
      if ((measurementMode & 0x0D) == 0x0D)
      {
        ProcessPoint(position);
        return;
      }

      // Accuracies are copied only on an exact time match with the latest sigma record.
      if (position.GPSTime == _gpsTime) {
        position.EastAccuracy = _sigmaInfo.SigmaEast;
        position.NorthAccuracy = _sigmaInfo.SigmaNorth;
        position.VerticalAccuracy = _sigmaInfo.SigmaUp;
      }

      position.PDOP = _pDOP;
      position.HDOP = _hDOP;

      // If got SV numbers specified, include them in the position.
      if (string.IsNullOrEmpty(_satellitePRNs) == false) {
        position.SatelliteList = _satellitePRNs;
      }

      // Positions can be duplicated, remove second position.
      if (_lastPosition != null && _lastPosition == position.GPSTime) {
        return;
      }
      _lastPosition = position.GPSTime;

      _positionCollection.Add(position);

      // Positions outside an explicit vertex or measurement point start a construction on demand,
      // using the current averaging mode.
      if (_gnssConstruction == null) {
        StartInFeature();
      }
      _gnssConstruction.AddInputPosition(position);
    }

    /// <summary>
    /// Managed positional accuracy (Sigma) for a feature.
    /// </summary>
    /// <param name="info"></param>
    protected override void ProcessPositionSigmaInfo(PositionSigmaInfo info) {
      // A record with any non-finite sigma is ignored, so the previous sigma and time stay in
      // force.
      if (double.IsNaN(info.SigmaEast) ||
          double.IsInfinity(info.SigmaEast) ||
          double.IsNaN(info.SigmaNorth) ||
          double.IsInfinity(info.SigmaNorth) ||
          double.IsNaN(info.SigmaUp) ||
          double.IsInfinity(info.SigmaUp)) {
        return;
      }
      _gpsTime = _referenceGpsTime + info.Time;
      _sigmaInfo = info;
    }

    /// <summary>
    /// Managed DOP information for a feature.
    /// </summary>
    protected override void ProcessDopData(
        float pdop,
        float hdop,
        float vdop,
        float tdop,
        float ndop,
        float edop) {
      // Only PDOP and HDOP are kept; the other DOP values are not stored.
      _hDOP = hdop;
      _pDOP = pdop;
    }

    /// <summary>
    /// Managed satellite information for a feature.
    /// </summary>
    protected override void ProcessODPrn(SatelliteInfo[] satInfo) {
      // Builds one string of a system identifier followed by the PRN for each satellite, with no
      // separator; an empty array gives an empty string, which later positions treat as no
      // satellite list.
      StringBuilder prn = new StringBuilder();

      foreach (SatelliteInfo info in satInfo) {
        switch (info.System) {
          case GnssSystem.GPS:
            prn.Append(Resources.GpsIdentifier);
            break;
          case GnssSystem.GLONASS:
            prn.Append(Resources.GlonassIdentifier);
            break;
          case GnssSystem.BEIDOU:
            prn.Append(Resources.BeidouIdentifier);
            break;
          case GnssSystem.GALILEO:
            prn.Append(Resources.GalileoIdentifier);
            break;
          case GnssSystem.QZSS:
            prn.Append(Resources.QzssIdentifier);
            break;
          case GnssSystem.SBAS:
            prn.Append(Resources.SbasIdentifier);
            break;
          default:
            prn.Append(Resources.SystemIdentifier);
            break;
        }
        prn.Append(info.PRN);
      }

      _satellitePRNs = prn.ToString();
    }

    /// <summary>
    /// Starts a new GNSS construction that collects the positions read for the current feature,
    /// an averaged point or a track, and adds it to the current construction.
    /// </summary>
    private void StartInFeature() {
      // Any open construction is finished first, so only one GNSS construction is open at a time.
      if (_gnssConstruction != null) {
        StopInFeature();
      }

      // create new construction for this layer
      _gnssConstruction = _vertexCanBeAveraged ? new AveragePointConstruction() : (GNSSConstruction)new TrackConstruction();


      // Without a level construction, the GNSS construction stands alone; UpdateFeatureObservation
      // falls back to it if it is still open.
      if (_construction != null) {
        _construction.AddConstruction(_gnssConstruction);
      }
    }

    /// <summary>
    /// Similar to 'StartInFeature', except completes averaging calculations.
    /// </summary>
    private void StopInFeature() {
      // Recalculate finishes the averaging or track results before the reference is dropped.
      if (_gnssConstruction != null) {
        _gnssConstruction.Recalculate();
      }
      _gnssConstruction = null;
    }

    /// <summary>
    /// Sets the feature data to a PathConstruction.
    /// </summary>
    /// <param name="feature"></param>
    private void AddSurveyPointConstructionToPolyline(IFeature feature) {
      // The path is closed for area geometry and open otherwise.
      CompoundConstruction construction = new PathConstruction(feature.Definition.GeometryType == GeometryTypes.Area);
      if (IsOnComputedFeature) {
        _computedPointConstruction = construction;
      } else {
        _surveyPointConstruction = construction;
      }
    }

    protected override void ProcessOffsetData(
        Int16 sourceFeatureReference,
        Int16 sourceMeasurementGroup,
        float northOffset,
        float eastOffset,
        float verticalOffset,
        float slopeDistance,
        bool isArea,
        UInt16 rawMeasurementDataBits,
        float slopeAngle,
        float azimuth,
        float aoc) {
      // Offsets with a slope distance of zero or less are ignored.
      if (slopeDistance <= 0) {
        return;
      }

      if (_isSkippingFeature == true) {
        return;
      }
      if (Feature == null) {
        return;
      }

      // A point feature with no construction yet gets a bearing-distance construction, and the
      // open GNSS construction is attached to it as its source.
      if (_construction == null) {
        if (Feature.Definition.GeometryType == GeometryTypes.None) {
          if (IsOnComputedFeature) {
            _computedPointConstruction = new BearingDistanceConstruction();
          }
          else {
            _surveyPointConstruction = new BearingDistanceConstruction();
          }
          if (_gnssConstruction != null) {  //add after valid construction created.
            _construction.AddConstruction(_gnssConstruction);
          }
        }
        else {
          throw new Exception(Resources.SsfFeatureReader_ImportError_InvalidFormatDateTime);
        }
      }

      if (_construction == null) {    // somethings wrong.
        throw new Exception("No valid construction available.");
      }

      if (_construction is BearingDistanceConstruction) {
        ((_construction as BearingDistanceConstruction)).SetOffset(
        eastOffset, Angle.Rad, northOffset, Angle.Rad, slopeDistance * Math.Sin(verticalOffset), Angle.Rad);
      }

      if (_construction is PathConstruction) {
        // Collinear when eastOffset lies strictly between 0.00001 and 179.9999.
        bool collinear = (eastOffset > 0.00001f) && (eastOffset < 179.9999f);
        ((_construction as PathConstruction)).SetPerpendicularOffset(
        northOffset, Angle.Rad, slopeDistance * Math.Sin(verticalOffset), Angle.Rad, collinear);
      }

    }

    /// <summary>
    /// Type 2 builds a bearing-bearing construction and type 0 a distance-distance one; any other
    /// type throws ImportException. The result replaces the current level's construction.
    /// </summary>
    protected override void ProcessComplexOffset(
      UInt16 offsetType,
      UInt16[] offsetFlags,
      float[] values,
      float[] angles) {
      if (_isSkippingFeature == true) {
        return;
      }

      CompoundConstruction construction = null;
      bool isCollinear;
      switch (offsetType) {
        case 2: // bearing-bearing
          construction = new BearingBearingConstruction(values[0], Angle.Rad, values[1], Angle.Rad);
          break;

        case 0: {// distance, distance
            // Collinear when every bit of 0x0D is set in the first flag word.
            isCollinear = (offsetFlags[0] & 0x0D) == 0x0D;
            double firstEasting, firstNorthing, secondEasting, secondNorthing;
            // With bit 0x02 set, values are distances and angles are bearings, turned into easting
            // and northing by cos and sin: distance 5 and bearing 0 give easting 5 and northing 0.
            // Otherwise values and angles are used directly as easting and northing.
            if ((offsetFlags[0] & 0x02) == 0x02) {
              double firstDistance = values[0];
              double firstBearing = angles[0];
              double secondDistance = values[1];
              double secondBearing = angles[1];
              firstEasting = firstDistance * Math.Cos(firstBearing);
              firstNorthing = firstDistance * Math.Sin(firstBearing);
              secondEasting = secondDistance * Math.Cos(secondBearing);
              secondNorthing = secondDistance * Math.Sin(secondBearing);
            }
            else {
              firstEasting = values[0];
              firstNorthing = angles[0];
              secondEasting = values[1];
              secondNorthing = angles[1];
            }
            construction = new DistanceDistanceConstruction(firstEasting, Angle.Rad, firstNorthing, Angle.Rad, secondEasting, Angle.Rad, secondNorthing, Angle.Rad, isCollinear);
            break;
          }

        default:
          throw new ImportException(Resources.SsfFeatureReader_TripleOffsetNotSupported);
      }

      if (IsOnComputedFeature == true) {
        _computedPointConstruction = construction;
      }
      else {
        _surveyPointConstruction = construction;
      }
      // The open GNSS construction becomes an input of the new offset construction.
      if (_gnssConstruction != null) {
        _construction.AddConstruction(_gnssConstruction);
      }
    }

    /// <summary>
    /// Starts an averaged construction for the vertex.
    /// </summary>
    protected override void ProcessBeginVertex() {
      // A vertex always averages its positions, even inside a line.
      _vertexCanBeAveraged = true;
      StartInFeature();
    }

    /// <summary>
    /// Completes the construction of the vertex.
    /// </summary>
    protected override void ProcessEndVertex() {
      // Restores point averaging for point features and track collection for others after the
      // vertex.
      if (Feature != null) {
        // Reset _vertexCanBeAveraged to match the feature type.
        _vertexCanBeAveraged = (Feature.Definition.GeometryType == GeometryTypes.None);
      }

      StopInFeature();
    }

    /// <summary>
    /// Starts an averaged construction that takes all the positions of the measurement point
    /// and treats them as a single averaged input position.
    /// </summary>
    protected override void ProcessBeginMeasurementPoint() {

      // Saves the mode so the measurement point's averaging ends with it.
      _previousVertexCanBeAveraged = _vertexCanBeAveraged;
      _vertexCanBeAveraged = true;
      StartInFeature();
    }

    /// <summary>
    /// Clears the averager construction.
    /// </summary>
    protected override void ProcessEndMeasurementPoint() {
      _vertexCanBeAveraged = _previousVertexCanBeAveraged;
      StopInFeature();
    }

    /// <summary>
    /// Stores the collected entities in a map session for the imported file.
    /// </summary>
    protected override void AfterReading(int fileSize) {
      // Logs how much of the file was left unread.
      Trace.WriteLine(string.Format("Amount of file size that wasn't read {0}", fileSize));


      // The session is created only for GNSS raw data, and the collected entities are attached
      // only if creation succeeds.
      if (_mapRequestFeatures != null) {
        MGisSession mapRequest = MGisSession.CreateObject(_project);
        if (mapRequest != null) {
          mapRequest.Entities = _mapRequestFeatures;
          mapRequest.FileName = Path.GetFileName(_fileName);
        }
      }
    }

    /// <summary>
    /// Creates the project coordinates for the current feature from its construction.
    /// </summary>
    private void UpdateFeatureObservation() {
      // Uses the level construction, or else the GNSS construction that is still open; it is
      // captured before StopInFeature clears the field.
      Brimeto.MGISSDK.Data.Common.Construction pointC = _construction;

      if (pointC == null) {
        pointC = _gnssConstruction;
      }

      // Finishing the open GNSS construction here lets its results feed the level construction
      // before that is recalculated.
      StopInFeature(); // completes private averaging construction.

      try {
        WorldView worldView = _project.GetMemberContainer(MandatoryContainers.WorldView) as WorldView;

        if (pointC == null) {
          throw new Exception("No construction available for the feature.");
        }

        // Recalculates the chosen construction and reads its output positions.
        pointC.Recalculate();
        List<Wgs84Position> outputPositions = pointC.OutputPositions;

        switch (Feature.Definition.GeometryType) {
          case GeometryTypes.None: {
              Point newPoint = Feature.Host as Point;
              newPoint.PointIdVisibility = PointLabelVisibility.On;
              newPoint.PointElevationVisibility = PointLabelVisibility.On;
              newPoint.PointFeatureCodeVisibility = PointLabelVisibility.On;
              RDCoordinate rawPoint = (RDCoordinate)_rawData.CreateRawDataCoordinate(newPoint.PointID, typeof(RDCoordinate).GUID);
              // A point uses only the first output position; an empty output throws and is logged
              // as a geometry warning.
              Wgs84Position imported = outputPositions[0];
              // Coordinates are stored as NAD83 latitude, longitude and height with imported
              // quality.
              Imported coordinate = new Imported(CoordSystem.Nad83, imported.Latitude, imported.Longitude, CoordQuality.Imported, imported.Height, CoordQuality.Imported, CoordComponentType.Unknown);
              rawPoint.Coordinate = coordinate;
              // Links the raw coordinate as an observer of the point through the project
              // transaction collector.
              _project.TransactionCollector.Do(new AddObserverCmd(rawPoint.SerialNumber, newPoint.SerialNumber));
              ImportedCoord.AddImportedCoord(_project, newPoint, rawPoint.Coordinate, rawPoint.SerialNumber, _rawData);

              // Save off this attribute to the mapRequest
              if (_mapRequestFeatures != null) {
                _mapRequestFeatures.Add(new MGisEntity(pointC, newPoint.SerialNumber));
              }
              break;
            }
          case GeometryTypes.Vector:
          case GeometryTypes.Area: {
              // A host that is not a Linestring gets a new linestring, which is registered with
              // the raw data.
              Linestring newLine = Feature.Host as Linestring;
              if (newLine == null) {
                newLine = (Linestring)worldView.Add(typeof(Linestring));
                _rawData.RelatedObjects.Add(newLine.SerialNumber);
              }

              // Existing elements are removed so the line holds only this construction's outputs.
              while (newLine.ElementCount > 0) {
                newLine.RemoveElementAt(0);
              }

              for (int j = 0; j < outputPositions.Count; ++j) {
                // Vertex points are named from the line's anchor name and a 1-based index, such as
                // anchor-1 and anchor-2.
                Point sPoint = Point.CreatePoint(_project, newLine.AnchorName + "-" + (j + 1));
                sPoint.PointElevationVisibility = PointLabelVisibility.On;
                sPoint.PointIdVisibility = PointLabelVisibility.On;
                sPoint.PointFeatureCodeVisibility = PointLabelVisibility.On;
                IPointIdLocation pointIdLocation = (IPointIdLocation)ElementFactory.Create(typeof(IStraightSegment), typeof(IPointIdLocation));
                pointIdLocation.LocationSerialNumber = sPoint.SerialNumber;
                RDCoordinate rPoint = (RDCoordinate)_rawData.CreateRawDataCoordinate(sPoint.PointID, typeof(RDCoordinate).GUID);
                _project.TransactionCollector.Do(new AddObserverCmd(rPoint.SerialNumber, sPoint.SerialNumber));
                newLine.AppendElement(pointIdLocation);
                Imported imported = new Imported(CoordSystem.Nad83, outputPositions[j].Latitude, outputPositions[j].Longitude, CoordQuality.Imported, outputPositions[j].Height, CoordQuality.Imported, CoordComponentType.Unknown);
                rPoint.Coordinate = imported;
                // Vertex points go on the file's layer; the line itself keeps the layer from its
                // definition.
                sPoint.Layer = _layerID;
                _rawData.RelatedObjects.Add(sPoint.SerialNumber);
                ImportedCoord.AddImportedCoord(_project, sPoint, rPoint.Coordinate, rPoint.SerialNumber, _rawData);
              }

              // Save off this attribute to the mapRequest
              if (_mapRequestFeatures != null) {
                _mapRequestFeatures.Add(new MGisEntity(pointC, newLine.SerialNumber));
              }

              break;
            }

          default:
            throw new Exception(Resources.SsfFeatureReader_ImportError_InvalidGeometry);
        }
      }
      catch (Exception e) {
        string message = Resources.SsfFeatureReader_ImportWarning_FeatureGeometry;
        message = string.Format(message, e.Message);
        if (_importInformation != null) {
          _importInformation.AddMessage(LogReportMessageType.Warn, message, 0);
        }
      }

      // Clears the current level's construction so the next feature starts empty.
      if (IsOnComputedFeature == true) {
        _computedPointConstruction = null;
      }
      else {
        _surveyPointConstruction = null;
      }
    }

    /// <summary>
    /// Ignored outside a feature. It closes any open GNSS construction, then stores the position
    /// either as a manual point or as a vertex of a manual track.
    /// </summary>
    private void ProcessPoint(GnssPosition point) {
      if (IsReadingOnFeature == false) {
        return;
      }

      StopInFeature();

      // ManualPoint Construction
      if (_vertexCanBeAveraged == true) {
        // The first manual position of an averaged feature creates the manual point construction.
        if (_construction == null) {
          ManualPointConstruction manual = new ManualPointConstruction();
          if (IsOnComputedFeature) {
            _computedPointConstruction = manual;
          }
          else
            _surveyPointConstruction = manual;
        }

        // The coordinate is set only when the level's construction is a manual point; an existing
        // offset construction, for example, is left unchanged.
        if (_construction is ManualPointConstruction) {
          (_construction as ManualPointConstruction).SetCoordinate(point.Latitude, Angle.Rad, point.Longitude, Angle.Rad, point.Altitude, Angle.Rad);
        }

        return;
      }

      // ManualTrackConstruction
      if (_construction == null) {
        return;
      }

      ManualTrackConstruction manualT = null;

      // Consecutive manual positions extend the last manual track; if a GNSS construction was
      // added after it, a new manual track is started.
      if (_construction.ConstructionCount > 0) {
        manualT = _construction.GetConstruction(_construction.ConstructionCount - 1) as ManualTrackConstruction;
      }

      if (manualT == null) {
        manualT = new ManualTrackConstruction();
        _construction.AddConstruction(manualT);
      }
      // Reads the current outputs, appends the position and writes the list back through
      // SetCoordinates.
      List<Wgs84Position> positions = manualT.OutputPositions;
      positions.Add(new Wgs84Position(point.Latitude, point.Longitude, point.Altitude));
      manualT.SetCoordinates(positions);
    }

    #endregion

  }
}
