using System;
using System.Linq;
using Brimeto.Sdk.CompositeEntities.Interfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Geometry.PolySeg;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.CompositeEntities.CompositeGeometry
{
  /// <summary>
  /// Renderer to be used with the composite polyline
  /// </summary>
  public class CompositePolyLineRenderer : CompositeGeometryRenderer
  {
    #region Constructor

    /// <summary>
    /// Construct a CompositePolyLineRenderer for the specified composite polyline
    /// </summary>
    /// <param name="compositePolyLine"></param>
    /// <param name="queryTextMetrics"></param>
    public CompositePolyLineRenderer(ICompositePolyLine compositePolyLine, IQueryTextMetrics queryTextMetrics) : base(compositePolyLine, queryTextMetrics)
    {}

    #endregion

    #region Properties
    /// <inheritdoc />
    protected  ICompositePolyLine CompositePolyLine => (ICompositePolyLine)_compositeGeometry;
    #endregion

    #region Overrides
    /// <summary>
    /// Refresh the composite line
    /// </summary> 
    /// <param name="bag"></param>
    /// <param name="filter"></param>
    /// <param name="context"></param>
    public override void Refresh(IBagControl bag, IRenderingFilter filter, IBlockRenderingContext context)
    {
      
      var compositePolyLine = CompositePolyLine;
      // Invisible or empty geometry skips Begin and End entirely.
      if (IsVisible(filter) == false || compositePolyLine.Any() == false)
        return;
     
      bag.Begin();
      try
      {
        DrawGeometry(compositePolyLine, _queryTextMetrics, bag, filter, context);

      }
      catch (ArgumentOutOfRangeException)
      {
        // Ignore bad data
      }
      finally
      {
        bag.Priority = BagPriority();
        bag.End();
      }
    }

    /// <summary>
    /// Draw composite geometry into the given bag control
    /// </summary>
    /// <param name="compositeGeometry">Composite</param>
    /// <param name="queryTextMetrics"></param>
    /// <param name="bag"></param>
    /// <param name="filter"></param>
    /// <param name="context"></param>
    public static void DrawGeometry(ICompositeGeometry compositeGeometry, IQueryTextMetrics queryTextMetrics, IBagControl bag, IRenderingFilter filter, IBlockRenderingContext context)
    {
      var parentConcordanceAccess =
        compositeGeometry.GetConcordanceAccess();
      // This is the identity matrix, so sub-entities are drawn in place with no transform.
      var ht = new Matrix4D(1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1, 0, 0, 0, 0, 1);

      var consolidator = new BagConsolidator(bag, ht, queryTextMetrics);
      var coordinateSystemType = compositeGeometry.GetCoordinateSystemDefinition().CSType;
      var filler = new BagFiller(consolidator, parentConcordanceAccess, filter, context, coordinateSystemType);

      foreach (var subEntity in compositeGeometry)
      {
        // Only sub-entities that do not define geometry draw themselves; those that are not
        // IRepresentGraphically are skipped.
        if (subEntity.DefinesGeometry == false)
        {
          var entity = subEntity.SnapIn as IRepresentGraphically;
          entity?.PopulateGraphicsCache(filler);
        }
      }
      // The bag is only ever set resolution-dependent here, never cleared, so an earlier true
      // setting is kept.
      if (consolidator.ResolutionDependent)
        bag.ResolutionDependent = true;
    }
    #endregion

    #region Public methods
    /// <inheritdoc />
    public override PolySeg ComputePolySeg()
    {
      PolySeg retValue = new PolySeg();
    
      var polysegs = GetIntersectionPolysegs();
      // This array marks polysegs that are used, whether they were joined or skipped as closed,
      // and not only closed ones.
      var closedPolySegs = new bool[polysegs.Length];
      if(polysegs.Any())
      {
        // A closed first polyseg is returned as it is, and the rest are ignored.
        retValue = polysegs.First();

        // if the first poly is open, we have some work to do.
        if (retValue.IsClosed == false)
        {
          // the first polyline in the array has technically already
          // been sucked up by this point, so mark it as used.
          closedPolySegs[0] = true;
          // we start at 1 because we've already dealt with 0.
          for (int i = 1; i < polysegs.Length; i++)
          {
            // stop once no further polyline can be joined.
            if(AreClosedPolyLinesAvailable(retValue, polysegs, closedPolySegs) == false)
              break;
          }
        }
      }
      return retValue;
    }

    /// <summary>
    /// This joins the first unused open polyseg that Join accepts onto returnedPolyLine, changing
    /// it in place, and returns true. It returns false when nothing more can join.
    /// </summary>
    private bool AreClosedPolyLinesAvailable(PolySeg returnedPolyLine, PolySeg[] concretePolyLines, bool[] arraysUsed)
    {
      // This starts at 1 because index 0 is the seed that is already in returnedPolyLine.
      for (int i = 1; i < concretePolyLines.Length; i++)
      {
        if (arraysUsed[i] == true) continue;

        var eachPolyline = concretePolyLines[i];

        // If a closed polyline, skip it
        if (eachPolyline.IsClosed == true)
        {
          // Closed pieces can never be joined, so they are marked so that later passes skip them.
          arraysUsed[i] = true;
          continue;
        }

        // we have an unused element in the includedPolylines array
        // and a good incoming concrete polyline.
        // Take it on -- may not always happen
        if (returnedPolyLine.Join(eachPolyline) == false)
          continue;

        // One of our incoming polylines has been used (often), so mark it
        // as used, and don't use it again.
        arraysUsed[i] = true;

        // got a joinable polyline (new returnedPolyLine + this guy), so go again
        return true;
      }
      // if we got here, none of the provided polyLines are appropriate to join for us.
      return false;
    }
    #endregion
  }
}
