namespace Brimeto.Sdk.UI
{
  using System;
  using System.Collections.Generic;
  using Brimeto.Sdk.Interfaces.UI;
  using Brimeto.Vce.Coordinates;
  using Brimeto.Vce.Core;
  using Brimeto.Vce.Geometry;
  using Brimeto.Vce.Interfaces.Client;
  using Brimeto.Vce.Interfaces.Point;
  using Brimeto.Vce.Interfaces.SnapIn;
  using Brimeto.Vce.Interfaces.Units;

  // The members of CoordinateEditController that its parts call and no file holds: the load and unload handlers,
  // the context-menu rule, the parsers of its controllers and the rest of its edit data's processing.
  public partial class CoordinateEditController
  {
    /// <summary>Follows the points created and deleted while the edit is shown, and the pick aperture settings.</summary>
    private void Load()
    {
      ModelEvents.EntityAdded += Concordance_Created;
      ModelEvents.EntityDeleted += Concordance_Deleted;
      m_InputSettings.PixelPickApertureChanged += OnPickCursorSettingsChanged;
    }

    private void Unload()
    {
      ModelEvents.EntityAdded -= Concordance_Created;
      ModelEvents.EntityDeleted -= Concordance_Deleted;
      m_InputSettings.PixelPickApertureChanged -= OnPickCursorSettingsChanged;
    }

    /// <summary>The context menu of a view is offered only while the edit has the focus.</summary>
    private bool DontRightClickUnlessFocus(IViewSupportsCursor view)
    {
      return m_Focusable.Focused;
    }

    /// <summary>
    /// A station and offset (and elevation) as a coordinate: the edit data names no alignment to place them on,
    /// so they are not resolved.
    /// </summary>
    private static IResultCoordinate ResolveResultCoordinate(double[] stationOffsetElevation, IProject project)
    {
      return null;
    }

    public abstract partial class CoordinateController
    {
      /// <summary>
      /// The parsers tried in turn on typed text: the project's coordinate parser (which also finds point IDs),
      /// then the coordinate system definition's own.
      /// </summary>
      protected virtual LocalParser[] ProvideParsers(CoordinateType[] coordinateTypes, ICoordinateSystemDefinition csd, IProject prj)
      {
        var parsers = new List<LocalParser>();
        if (prj != null)
        {
          parsers.Add(new ProjectBaseParser(prj) { CoordTypes = coordinateTypes, m_CSD = csd });
        }
        if (csd != null)
        {
          parsers.Add(new CSDBaseParser(csd) { CoordTypes = coordinateTypes });
        }
        return parsers.ToArray();
      }
    }

    public partial class CoordinateEditData
    {
      /// <summary>The values of a stored point: its grid position, then its local and global geodetic ones.</summary>
      private void LoadPointCoordinates(Brimeto.Vce.Coordinates.Point point, IProject project, Matrix4D ucs)
      {
        m_PointSerial = point.SerialNumber;
        AddPositionValues(point, CoordType.GridNEE, project, ucs);
        if (!AddPositionValues(point, CoordType.LLHLocal, project, ucs))
        {
          AddPositionValues(point, CoordType.LLHGlobal, project, ucs);
        }
      }

      /// <summary>The coordinate's position, processed as typed values (east, north, height).</summary>
      public bool ProcessResults(ICoordinate coordinate, ICoordinateSystemDefinition csd, IProject prj, Matrix4D viewUCS, Func<Point3D, Point3D> transformFunc)
      {
        if (coordinate == null)
        {
          return false;
        }
        Point3D position = coordinate.Position;
        return ProcessResults(new[] { position.X, position.Y, position.Z }, csd, prj, viewUCS, transformFunc);
      }
    }
  }
}
