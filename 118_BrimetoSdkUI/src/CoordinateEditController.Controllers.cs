#pragma warning disable

namespace Brimeto.Sdk.UI
{
  using System;
  using System.Collections.Specialized;
  using Brimeto.Sdk.Interfaces;
  using Brimeto.Vce.Geometry;
  using Brimeto.Vce.Interfaces.Client;
  using Brimeto.Vce.Interfaces.Core;
  using Brimeto.Vce.Interfaces.Point;
  using Brimeto.Vce.Interfaces.SnapIn;
  using Brimeto.Vce.Interfaces.Units;
  using UnitsCoordinateType = Brimeto.Vce.Interfaces.Units.CoordinateType;

  public partial class CoordinateEditController : ICustomControl, ICoordinateEditControl, IAllowCoordinateMouseInput,
                                                  IAllowTextBoxInput, IMouseInputProperties, IAllowAnchorPointInput,
                                                  IUseVisualSnaps, IEmbeddableAutoTabControl, IAllowMouseInput,
                                                  ISupportAnchorPointInput, ISupportCoordinateMouseInput,
                                                  ISupportTextBoxInput, ISupportMouseInput, IEmbeddableControl,
                                                  IValueChangedBySnapFeedbackEventHandler,
                                                  ICoordinateEditControlInternal
  {
    public partial class CoordValuesHybridDictionary : HybridDictionary
    {
      public double Easting
      {
        get
        {
          return this.Contains(UnitsCoordinateType.Easting)
                   ? (double)this[UnitsCoordinateType.Easting]
                   : Double.NaN;
        }
      }

      public double Elevation
      {
        get
        {
          return this.Contains(UnitsCoordinateType.Elevation)
                   ? (double)this[UnitsCoordinateType.Elevation]
                   : Double.NaN;
        }
      }

      public double Latitude
      {
        get
        {
          return this.Contains(UnitsCoordinateType.Latitude)
                   ? (double)this[UnitsCoordinateType.Latitude]
                   : Double.NaN;
        }
      }

      public double Longitude
      {
        get
        {
          return this.Contains(UnitsCoordinateType.Longitude)
                   ? (double)this[UnitsCoordinateType.Longitude]
                   : Double.NaN;
        }
      }

      public double Height
      {
        get
        {
          return this.Contains(UnitsCoordinateType.Height)
                   ? (double)this[UnitsCoordinateType.Height]
                   : Double.NaN;
        }
      }

      public override bool Equals(Object obj)
      {
        var other = obj as CoordValuesHybridDictionary;
        if (null != other)
        {
          foreach (CoordinateType ct in Enum.GetValues(typeof(CoordinateType)))
          {
            if (other.Contains(ct) == this.Contains(ct)
                &&
                ((null == other[ct] && null == this[ct])
                 ||
                 (null != other[ct] && null != this[ct] && other[ct].Equals(this[ct]))))
            {
              continue;
            }
            return false;
          }
          return true;
        }
        return false;
      }
    }

    #region "Embeddable Controls Support"

    /// <summary>
    ///   Abstract base class for algorithms that format and
    ///   Parse coordinate input. It is also responsible for
    ///   storing and manipulating the object being manaced.
    /// </summary>
    public abstract partial class CoordinateController
    {
      #region Private Implementation

      protected ICoordinateEditControlInternal m_CoordinateEdit;
      protected CoordinateEditData m_CoordinateData;
      #endregion

      public CoordinateController(ICoordinateEditControlInternal ce)
      {
        this.m_CoordinateEdit = ce;
      }

      public CoordinateEditData CoordinateData
      {
        set
        {
          this.m_CoordinateData = value;
        }
      }

      #region Public Methods

      /// <summary>
      ///   Parses input strings into information based on the
      ///   coordinate system definition.
      /// </summary>
      /// <param name="InternalText">
      ///   Inputed text. The string does not need
      ///   to be in the same order as that defined in
      ///   coordinateType (or in the CSD).
      /// </param>
      /// <param name="CoordinateType">
      ///   User preference Coordinate Type,
      ///   presented in the order of the input,
      ///   which will be used for auxiliary parsing.
      /// </param>
      /// <param name="AssumedCSD"> the AssumedCSD </param>
      /// <param name="ucs"> The current UCS </param>
      /// <param name="RubberBandAnchorPoint">
      ///   The Appropriate Rubber Band anchor point
      ///   for this set of input.
      /// </param>
      /// <param name="prj"> the prj </param>
      /// <returns>
      ///   True if the text was parsed or was empty, else false.
      /// </returns>
      public virtual bool Parse(
        string InternalText,
        CoordinateType[] CoordinateType,
        ICoordinateSystemDefinition AssumedCSD,
        Matrix4D ucs,
        Point3D RubberBandAnchorPoint, IProject prj)
      {
        if (this.m_CoordinateData.ShowAlternativeText &&
            InternalText == this.m_CoordinateData.AlternativeText)
        {
          return false;
        }
        {
          this.m_CoordinateData.ShowAlternativeText = false;

          #region Try to parse the text in the appropriate way

          LocalParser[] parsers = this.ProvideParsers(CoordinateType, AssumedCSD, prj);

          if (InternalText.Length > 0)
          {
            m_CoordinateData.InvalidText = string.Empty;

            Exception exception = null;
            for (int i = 0; i < parsers.Length; i++)
            {
              try
              {
                var iPoint = parsers[i].Parse(InternalText, RubberBandAnchorPoint);
                if (this.ProcessParsedResults(iPoint, parsers[i].m_CSD, ucs, prj))
                {
                  m_CoordinateData.StatusMessage = string.Empty;
                  return true;
                }
              }
              catch (UnitsException ex)
              {
                if (null == exception)
                {
                  m_CoordinateData.InvalidText = InternalText;
                  m_CoordinateData.StatusMessage = ex.Message;
                  exception = ex;
                }
              }
              catch (FormatException ex)
              {
                if (null == exception)
                {
                  m_CoordinateData.InvalidText = InternalText;
                  m_CoordinateData.StatusMessage = ex.Message;
                  exception = ex;
                }
              }
            }
            if (null != exception)
            {
              throw exception;
            }
            return false;
          }
          m_CoordinateData.CoordValues.Clear();

          #endregion
        }

        return true;
      }

      protected virtual bool ProcessParsedResults(
        IPoint point, ICoordinateSystemDefinition csd, Matrix4D ucs, IProject project)
      {
        if (null == csd)
        {
          csd = m_CoordinateEdit.GetCoordinateSystemDefinition(project);
        }
        Matrix4D asBuilt = null;
        if (null != point)
        {
          if (point is Brimeto.Vce.Coordinates.Point)
          {
            asBuilt = ucs;
          }
        }
        var processed = this.m_CoordinateData.ProcessResults((IPointLocation)point, csd, project, asBuilt);
        if (processed)
        {
          this.m_CoordinateData.ResultUCS = ucs;
        }
        return processed;
      }

      public abstract class LocalParser
      {
        public ICoordinateSystemDefinition m_CSD;
        public CoordinateType[] CoordTypes;
        public bool SearchPointID;

        public abstract IPoint Parse(string text, Point3D AnchorPoint);
      }

      public class ProjectBaseParser : LocalParser
      {
        private IProject project;

        public ProjectBaseParser(IProject prj)
        {
          this.project = prj;
          this.SearchPointID = true;
        }

        public override IPoint Parse(string text, Point3D AnchorPoint)
        {
          return
            ((Brimeto.Vce.Units.Coordinate) this.project.Units.Coordinate).ParseComponents(text, this.CoordTypes, AnchorPoint,
                                                                                            this.SearchPointID);
        }
      }

      private class DummyPoint : IPoint, IPointLocation
      {
        #region IPoint Members

        public string PointID
        {
          get
          {
            return String.Empty;
          }
        }

        #endregion

        #region IPointLocation Members

        public Point3D Position { get { return new Point3D(this.Distance, double.NaN, double.NaN); } }

        #endregion

        private readonly double Distance;

        public DummyPoint(double distance)
        {
          this.Distance = distance;
        }
      }

      public class StationBaseParser : LocalParser
      {
        private IProject project;
        private readonly IStationComputation stationComputation;

        public StationBaseParser(IProject prj, uint stationProvider)
        {
          this.project = prj;
          this.SearchPointID = false;
          this.stationComputation = ((IProjectInternals) prj).Concordance.Lookup(stationProvider) as IStationComputation;
        }

        public override IPoint Parse(string text, Point3D AnchorPoint)
        {
          return new DummyPoint(((Brimeto.Vce.Units.Station) this.project.Units.Station).Parse(text, this.stationComputation,
                                                                                             LinearType.Distance));
        }
      }

      public class CSDBaseParser : LocalParser
      {
        public CSDBaseParser(ICoordinateSystemDefinition csd)
        {
          this.m_CSD = csd;
          this.SearchPointID = true;
        }

        public override IPoint Parse(string text, Point3D AnchorPoint)
        {
          Point3D parsed = m_CSD.Parse(text, AnchorPoint);

          double[] dec_arr = new[] { parsed.X, parsed.Y, parsed.Z };
          Point3D ret = new Point3D(double.NaN, double.NaN, double.NaN);
          CoordinateType[] dim = new[] { m_CSD.X, m_CSD.Y, m_CSD.Z };

          for (int ii = 0; ii < 3; ii++)
          {
            switch (dim[ii])
            {
              case UnitsCoordinateType.Easting:
              case UnitsCoordinateType.Longitude:
              case UnitsCoordinateType.Height:
              case UnitsCoordinateType.GridX:
              case UnitsCoordinateType.GeodesicX:
                ret.X = dec_arr[ii];
                break;
              case UnitsCoordinateType.Northing:
              case UnitsCoordinateType.Latitude:
              case UnitsCoordinateType.GridY:
              case UnitsCoordinateType.GeodesicY:
                ret.Y = dec_arr[ii];
                break;
              default:
                ret.Z = dec_arr[ii];
                break;
            }
          }

          return new Brimeto.Vce.Units.DummyPoint(ret, string.Empty);
        }
      }
      #endregion
    }

    public class GridCoordinateController : CoordinateController
    {
      public GridCoordinateController(CoordinateEditController ce) : base(ce)
      {
      }

      #region Public Methods

      public override string Format(
        IProject prj,
        Brimeto.Vce.Units.CoordinateFormatProperties property,
        CoordinateType[] CoordinateType,
        ICoordinateSystemDefinition csd)
      {
        return base.Format(prj, property, CoordinateType, csd);
      }

      public override bool Parse(
        string InternalText,
        CoordinateType[] CoordinateType,
        ICoordinateSystemDefinition AssumedCSD,
        Matrix4D UCS,
        Point3D RubberBandAnchorPoint,
        IProject prj)
      {
        return base.Parse(
          InternalText, CoordinateType, AssumedCSD, UCS, RubberBandAnchorPoint, prj);
      }

      #endregion
    }

    private class StationCoordinateController : CoordinateController
    {
      public StationCoordinateController(CoordinateEditController ce) : base(ce)
      {
      }

      public override string Format(
        IProject prj,
        Brimeto.Vce.Units.CoordinateFormatProperties property,
        CoordinateType[] CoordinateType,
        ICoordinateSystemDefinition csd)
      {
        return base.Format(prj, property, CoordinateType, csd);
      }

      public override bool Parse(
        string InternalText,
        CoordinateType[] CoordinateType,
        ICoordinateSystemDefinition AssumedCSD,
        Matrix4D UCS,
        Point3D RubberBandAnchorPoint,
        IProject prj)
      {
        return base.Parse(
          InternalText, CoordinateType, AssumedCSD, UCS, RubberBandAnchorPoint, prj);
      }
    }

    private class AlignmentPIsCoordinateController : CoordinateController
    {
      public AlignmentPIsCoordinateController(CoordinateEditController ce) : base(ce)
      {
      }

      public override string Format(
        IProject prj,
        Brimeto.Vce.Units.CoordinateFormatProperties property,
        CoordinateType[] CoordinateType,
        ICoordinateSystemDefinition csd)
      {
        return base.Format(prj, property, CoordinateType, csd);
      }

      public override bool Parse(
        string InternalText,
        CoordinateType[] CoordinateType,
        ICoordinateSystemDefinition AssumedCSD,
        Matrix4D UCS,
        Point3D RubberBandAnchorPoint,
        IProject prj)
      {
        return base.Parse(
          InternalText, CoordinateType, AssumedCSD, UCS, RubberBandAnchorPoint, prj);
      }
    }

    private class SimpleCoordinateController : CoordinateController
    {
      public SimpleCoordinateController(CoordinateEditController ce) : base(ce)
      {
      }

      public override string Format(
        IProject prj,
        Brimeto.Vce.Units.CoordinateFormatProperties property,
        CoordinateType[] CoordinateType,
        ICoordinateSystemDefinition csd)
      {
        if (this.m_CoordinateData.PointSerialNumber > 0)
        {
          ISnapIn pointEntity = ((IProjectInternals) prj).Concordance.Lookup(this.m_CoordinateData.PointSerialNumber);
          if (null != pointEntity)
          {
            if (pointEntity is IPoint)
            {
              string id = ((IPoint) pointEntity).PointID;
              if (0 == id.Length)
              {
                return prj.Units.UndefinedValue;
              }
              return id;
            }
          }
        }
        return base.Format(prj, property, CoordinateType, csd);
      }

      protected override bool ProcessParsedResults(
        IPoint point,
        ICoordinateSystemDefinition csd,
        Matrix4D ucs,
        IProject project)
      {
        if (null != point)
        {
          if (point is ISnapIn)
          {
            if (null == csd)
            {
              csd = m_CoordinateEdit.GetCoordinateSystemDefinition(project);
            }
            this.m_CoordinateData.ProcessResults((IPointLocation) point, csd, project);
            this.m_CoordinateData.StatusMessage = string.Empty;
            return true;
          }
        }
        return base.ProcessParsedResults(point, csd, ucs, project);
      }
    }
    #endregion

    /// <summary>
    ///   A custom implementation of an ICoordinateSystemDefinition, which is used
    ///   to override the values in the CSD.
    /// </summary>
    public class CoordinateDefinition : ICoordinateSystemDefinition
    {
      private IProject m_Project;
      private CoordinateType[] m_Definition;

      public CoordinateDefinition(IProject prj, CoordinateType[] coord_def)
      {
        this.m_Project = prj;
        this.m_Definition = new CoordinateType[3];
        var dim = coord_def.Length < 3 ? coord_def.Length : 3;
        for (int i = 0; i < dim; i++)
        {
          this.m_Definition[i] = coord_def[i];
        }
      }

      /// <summary>
      ///   Retrieves the value for the type of coordinate system represented. Examples include eGrid, eGeodetic, eLocal.
      /// </summary>
      /// <remarks>
      /// </remarks>
      public CoordinateSystemtype CSType
      {
        get
        {
          return CoordinateSystemtype.eGrid;
        }
      }

      /// <summary>
      ///   The serial number of the project container data. If the data is in-core, the serial number is zero.
      /// </summary>
      /// <remarks>
      /// </remarks>
      public uint ContainerSerial
      {
        get
        {
          return 0;
        }
      }

      /// <summary>
      ///   Retrieves the serial number of the reference station data for a remote survey. The serial number is zero
      ///   for a local calibration.
      /// </summary>
      /// <remarks>
      /// </remarks>
      public uint ReferenceSerial
      {
        get
        {
          return 0;
        }
      }

      /// <summary>
      ///   Retrieves the value for the degree of isotropy for the coordinate system.
      /// </summary>
      /// <remarks>
      /// Isotropic refers to a 3 axis coordinate system, in which all axis are equal and each are one unit away from the other.
      /// </remarks>
      public bool Isotropic
      {
        get
        {
          return true;
        }
      }

      public CoordinateType X
      {
        get
        {
          return this.m_Definition[0];
        }
      }

      public CoordinateType Y
      {
        get
        {
          return this.m_Definition[1];
        }
      }

      public CoordinateType Z
      {
        get
        {
          return this.m_Definition[2];
        }
      }

      /// <summary>
      /// Formats the passed coordinate into string values, formatted with the controld definition formats
      /// </summary>
      /// <param name="coordinate">The coordinate to format</param>
      /// <returns>An array of formatted strings</returns>
      public string[] FormatCoordinate(Point3D coordinate)
      {
        if (null == this.m_Project)
        {
          return new[] { coordinate.X.ToString(), coordinate.Y.ToString(), coordinate.Z.ToString() };
        }
        var order = new[] { this.m_Definition[0], this.m_Definition[1]};
        return ((Brimeto.Vce.Units.Coordinate)m_Project.Units.Coordinate).Format(order, new [] { coordinate.X, coordinate.Y });
      }

      /// <summary>
      /// Formats the X and Y values of the passed coordinate into a single string, formatted with the controld definition formats
      /// </summary>
      /// <param name="coordinate">The coordinate to format</param>
      /// <param name="property">The formating properties to provide to the formatter</param>
      /// <returns>The formatted coordinate</returns>
      public string FormatCoordinate2(Point3D coordinate, IFormatProperties property)
      {
        if (null == this.m_Project)
        {
          return coordinate.ToString();
        }

        var order = new[] { this.m_Definition[0], this.m_Definition[1]};
        var arr = ((Brimeto.Vce.Units.Coordinate)m_Project.Units.Coordinate)
          .Format(order, new [] { coordinate.X, coordinate.Y },
                  (Brimeto.Vce.Units.CoordinateFormatProperties)property);
        if (arr.Length == 0)
        {
          return coordinate.ToString();
        }
        if (arr.Length == 1)
        {
          return arr[0];
        }
        return arr[0] + global::b.j("", 58991) + arr[1];
      }

      /// <summary>
      /// Formats the passed angular value to a string using the Direction formatter for the attached project
      /// </summary>
      /// <param name="direction">The angular value to format</param>
      /// <returns>A formatted string representing the angular value</returns>
      public string FormatDirection(double direction)
      {
        if (null == this.m_Project)
        {
          return direction.ToString();
        }
        return ((Brimeto.Vce.Units.Azimuth) this.m_Project.Units.Direction).Format(direction);
      }

      public string FormatDistance(double distance)
      {
        if (null == this.m_Project)
        {
          return distance.ToString();
        }
        return ((Brimeto.Vce.Units.Linear) this.m_Project.Units.Linear).Format(distance);
      }

      public string FormatDistanceWithAlternate(double distance)
      {
        if (null == this.m_Project)
        {
          return distance.ToString();
        }
        return ((Brimeto.Vce.Units.Linear) this.m_Project.Units.Linear).FormatWithAlternate(distance, null);
      }

      public string FormatElevation(double elevation)
      {
        if (null == this.m_Project)
        {
          return elevation.ToString();
        }
        return ((Brimeto.Vce.Units.Coordinate) this.m_Project.Units.Coordinate).Format(UnitsCoordinateType.Elevation, elevation);
      }

      public string[] FormatPolarVector(Vector3D delta)
      {
        var len = delta.Length2D;
        var direction = delta.Angle;
        return new[] { this.FormatDirection(direction), this.FormatDistance(len) };
      }

      public string FormatXDistance(double deltaX)
      {
        return this.FormatDistance(deltaX);
      }

      public string FormatYDistance(double deltaY)
      {
        return this.FormatDistance(deltaY);
      }

      public string FormatStation(double station, IStationComputation alignment)
      {
        return ((Brimeto.Vce.Units.Station) this.m_Project.Units.Station).Format(station, alignment);
      }

      /// <summary>
      ///   Returns the names of the coordinate dimensions to use as column headings in the grid.
      /// </summary>
      /// <remarks>
      /// </remarks>
      public string[] CoordinateLabels
      {
        get
        {
          return new[] { this.m_Definition[0].ToString(), this.m_Definition[1].ToString(), this.m_Definition[2].ToString() };
        }
      }

      public CoordinateType[] CoordinateOrder
      {
        get
        {
          return this.m_Definition;
        }
      }

      /// <summary>
      ///   Returns the name of the direction to use as a column heading in the grid.
      /// </summary>
      /// <remarks>
      /// </remarks>
      public string DirectionLabel
      {
        get
        {
          return String.Empty;
        }
      }

      /// <summary>
      ///   Returns the name of the distance to use as a column heading in the grid.
      /// </summary>
      /// <remarks>
      /// </remarks>
      public string DistanceLabel
      {
        get
        {
          return String.Empty;
        }
      }

      /// <summary>
      ///   The names of the polar vector dimensions to use as column headings in the grid.
      /// </summary>
      /// <remarks>
      /// </remarks>
      public string[] PolarVectorLabels
      {
        get
        {
          return new[] { String.Empty, String.Empty };
        }
      }

      /// <summary>
      ///   Retrieves the name of the delta x value for a survey.
      /// </summary>
      /// <remarks>
      /// </remarks>
      public string DeltaXLabel
      {
        get
        {
          return String.Empty;
        }
      }

      /// <summary>
      ///   Retrieves the name of the delta y value for a survey.
      /// </summary>
      /// <remarks>
      /// </remarks>
      public string DeltaYLabel
      {
        get
        {
          return String.Empty;
        }
      }

      public Point3D Parse(string text, Point3D AnchorPoint)
      {
        return ((Brimeto.Vce.Units.Coordinate) this.m_Project.Units.Coordinate).Parse(text, this.m_Definition, AnchorPoint, null);
      }
    }
  }
}
