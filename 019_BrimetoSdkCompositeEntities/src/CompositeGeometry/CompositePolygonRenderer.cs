using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Brimeto.Sdk.CompositeEntities.Interfaces;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Geometry.Region;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;
using Node = Brimeto.Vce.Geometry.PolySeg.Node.Node;

namespace Brimeto.Sdk.CompositeEntities.CompositeGeometry
{
  /// <summary>
  /// A renderer class used to cache some expensive calculations required for drawing
  /// the composite polygon.
  /// </summary>
  public class CompositePolygonRenderer : CompositeGeometryRenderer
  {
    #region Constructor

    /// <summary>
    /// Construct a CompositePolygonRenderer for the specified composite polygon
    /// </summary>
    /// <param name="compositePolygon"></param>
    /// <param name="queryTextMetrics"></param>
    public CompositePolygonRenderer(ICompositePolygon compositePolygon, IQueryTextMetrics queryTextMetrics) : base(compositePolygon, queryTextMetrics)
    {
    }

    #endregion

    #region Properties

    /// <inheritdoc />
    protected ICompositePolygon CompositePolygon => (ICompositePolygon)_compositeGeometry;

    /// <summary>
    /// Gets the cached region polysegs.
    /// </summary>
    public RegionBuilder CachedRegions
    {
      get
      {
        CalculateCachedData();
        return _regions;
      }
    }
    private RegionBuilder _regions;

    /// <summary>
    /// Gets the cached points with elevation.
    /// </summary>
    public List<Point3D> CachedPointsWithElevation
    {
      get
      {
        CalculateCachedData();
        return _pointsWithElevation;
      }
    }
    private List<Point3D> _pointsWithElevation;

    #endregion

    #region Overrides

    /// <summary>
    /// Refresh the composite polygon
    /// </summary>
    /// <param name="bag"></param>
    /// <param name="filter"></param>
    /// <param name="context"></param>
    public override void Refresh(IBagControl bag, IRenderingFilter filter, IBlockRenderingContext context)
    {
     
      var compositePolygon = CompositePolygon;
      // Nothing is drawn when the filter hides this entity or it holds no sub-entities, so the bag
      // is never opened in that case.
      if (IsVisible(filter) == false || compositePolygon.Any() == false)
        return;
     
      bag.Begin();
      try
      {
        // Only the context cache applies vertical exaggeration; every other cache type draws true
        // elevations with a factor of 1.0.
        double exaggerationFactor = bag.CacheType == BagControlCacheTypes.Context
          ? bag.VerticalExaggerationFactor
          : 1.0;
        bool isPlanCache = bag.CacheType == BagControlCacheTypes.Plan;

        var polygonPrimitivShellProvider = new PolygonPrimitivShellProvider(CachedRegions.Regions(), CachedPointsWithElevation, exaggerationFactor, isPlanCache);
        if (polygonPrimitivShellProvider.HasValidData())
        {
          var overLayer = filter.GetLayerOverride(compositePolygon.Layer);
          Color fillColor = CalculateColor(compositePolygon.FillColor, overLayer, context);
          // Transparency is a percentage that maps inversely onto alpha, for example 0 gives 255
          // (opaque), 40 gives 153 and 100 gives 0. Convert.ToByte rounds, and it throws
          // OverflowException for results above 255, which the catch below does not handle.
          byte alpha = Convert.ToByte(Math.Abs((100.0 - compositePolygon.FillTransparency) / 100.0 * 255.0));
          if (alpha > 255)
            alpha = 255;

          polygonPrimitivShellProvider.AddPrimitiveShellProviderToBag(bag, fillColor, alpha);
        }
        else
          CompositePolyLineRenderer.DrawGeometry(compositePolygon, _queryTextMetrics, bag, filter, context);
      }
      catch (ArgumentOutOfRangeException)
      {
        // Ignore bad data
      }
      finally
      {
        // This runs in finally so every Begin is paired with an End and the priority is set even
        // when drawing fails.
        bag.Priority = BagPriority();
        bag.End();
      }
    }

     /// <summary>
    /// Calculates the color.
    /// </summary>
    /// <param name="graphicColor">Color of the graphic.</param>
    /// <param name="overLayer">The over layer.</param>
    /// <param name="blockContext">The block rendering context.</param>
    /// <returns></returns>
    protected override Color CalculateColor(Color graphicColor, OverrideByLayer overLayer, IBlockRenderingContext blockContext)
    {
      // Only a ByBlock colour needs special resolution; every other colour takes the base rules.
      if (graphicColor != Vce.Graphics.ByBlock.Color)
        return base.CalculateColor(graphicColor, overLayer, blockContext);
      if (CompositePolygon.IsHosting == false)
        return blockContext.ByBlockColor;

      // When a feature is hosted, its definition colour replaces ByBlock. If that colour is itself
      // ByBlock, the block colour is used.
      Color compositeGeometryColor = CompositePolygon.Provide().Definition.Color;
      if (compositeGeometryColor != Vce.Graphics.ByBlock.Color)
        return CalculateColor(compositeGeometryColor, overLayer, blockContext);

      // Color is ByBlock
      return blockContext.ByBlockColor;
    }

    /// <inheritdoc />
    public override void Recalculate()
    {
      // The regions are cleared first because CalculateCachedData treats a non-null _regions as
      // "already built". If this line were left out, the rebuild below would do nothing.
      _regions = null;
      base.Recalculate();
      _pointsWithElevation = null;
      CalculateCachedData();
    }

    #endregion

    #region Private

    /// <summary>
    /// The data is built lazily once and reused by both cached properties until Recalculate clears
    /// it.
    /// </summary>
    private void CalculateCachedData()
    {
      // if we've already calculated data, no more work to do.
      if (_regions != null)
        return;

      // Cache this value, because we call it so much.
      var compositePolygon = CompositePolygon;
      // Each curved node type is linearized with the same setting of 12 before region building, so
      // regions only ever see straight segments.
      var tessellationParams = new Hashtable
      {
        {Node.NodeType.Arc, 12},
        {Node.NodeType.Spiral, 12},
        {Node.NodeType.CubicBezier, 12},
        {Node.NodeType.Ellipse, 12},
        {Node.NodeType.Nurb, 12}
      };

      var allPolysegs = GetIntersectionPolysegs();
      _pointsWithElevation = new List<Point3D>();
      // With a minimum area of 0, no region is thrown away for being small.
      _regions = new RegionBuilder {MinimumAllowableArea = 0};

      foreach (PolySeg polyseg in allPolysegs)
      {
        var newPoly = polyseg.Linearize(tessellationParams);
        
        // cache the original points and add them to the points with elevation list
        _pointsWithElevation.AddRange(newPoly.Point3Ds().Where(point => point.Is3D));
         
        _regions.Add(newPoly);
      }

     
      // Build runs once, after every linearized polyseg has been added.
      _regions.Build();
    }

    /// <inheritdoc />
    public override PolySeg ComputePolySeg()
    {
        PolySeg retValue = new PolySeg();

        var regions = CachedRegions.Regions();
        if (regions.Any())
        {
            // Only the first region is flattened; any further regions are not part of the returned
            // polyseg.
            retValue = RegionFlattener.Flatten(regions.First());
        }
        return retValue;
    }

   

   

    #endregion
  }
}
