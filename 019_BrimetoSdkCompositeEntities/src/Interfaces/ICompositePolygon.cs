/*
 * Declares the polygon form of a composite geometry: it keeps every contract of ICompositeGeometry
 * and adds polygon feature hosting, a custom area, and fill settings whose transparency is a byte
 * from 0 to 255.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Brimeto.Sdk.Interfaces;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.CompositeEntities.Interfaces
{
  /// <summary>
  /// The repeated base interfaces already come through ICompositeGeometry; only IPolygonFeatureHost
  /// and IHaveCustomArea are new here.
  /// </summary>
  public interface ICompositePolygon :
      ICompositeGeometry,
      IPersistentSnapIn,
      IPersistSnapIn,
      IPersistState,
      ISnapIn,
      IUnique,
      IProjectEntity,
      ICanPopulateGraphicsCache,
      IRepresentGraphically,
      IViewMember,
      IProjectMember,
      ISettableName,
      IName,
      IDuplicatable,
      IFeatureHost,
      IPolyseg,
      IHorizontalPolyseg,
      IVerticalPolyseg,
      IHaveCustomLength,
      IHandleMinMaxElevation,
      IEnumerable<ICompositeGeometryEntityPersistantItem>,
      IEnumerable,
      IPolygonFeatureHost,
      IHaveCustomArea
  {
    /// <summary>
    /// Gets or sets the polygon's fill transparency.
    /// </summary>
    byte FillTransparency { get; set; }

    /// <summary>
    /// Gets or sets the polygon's fill color.
    /// </summary>
    Color FillColor { get; set; }
  }
}
