using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Brimeto.Sdk.CompositeEntities.Interfaces;
using Brimeto.Sdk.Interfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.FeatureDefinitions;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.SnapIn;

namespace Brimeto.Sdk.CompositeEntities.CompositeGeometry
{
  /// <summary>
  /// The composite polyline is a feature-aware polyline which can contain any
  /// combination of line, polyline and alignment linestring
  /// </summary>
  [Guid("6A85381B-07FD-453A-B8D5-A8C02EB25BFC")]
  [SnapInAttribute(Selectable = typeof(CompositePolyLineDefineSelection))]
  public class CompositePolyLine : CompositeGeometry, ICompositePolyLine
  {
    #region Constructors

    /// <summary>
    /// Construct a new CompositePolyLine, uniquely identified by the serialNumber parameter.
    /// </summary>
    /// <param name="serialNumber"></param>
    /// <param name="queryTextMetrics"></param>
    public CompositePolyLine(uint serialNumber, IQueryTextMetrics queryTextMetrics) : base(serialNumber)
    {
        // The renderer keeps this entity, so drawing always reflects its current sub-entities.
        _renderer = new CompositePolyLineRenderer(this, queryTextMetrics);
    }

   

    #endregion

    #region Properties
    /// <inheritdoc />
    protected override CompositeGeometryRenderer Renderer => _renderer;
    private readonly CompositePolyLineRenderer _renderer;

    /// <summary>
    /// Provide a translated description.
    /// </summary>
    public override string Description => StringTable.CompositePolyLine_Description;

    #endregion

    #region Public methods

    /// <summary>
    /// Verify if a specified SnapIn supported by CompositePolyLine
    /// </summary>
    /// <param name="snapIn"></param>
    /// <returns></returns>
    public static bool IsSnapInSupportedStatic(ISnapIn snapIn)
    {
      // Alignment linestrings and polygons, and foreign CAD lines, polylines, 3D polylines and
      // arcs, are the only accepted sources.
      if (((snapIn is Vce.Alignment.Linestring.Linestring) == true 
        || (snapIn is Vce.Alignment.Linestring.Polygon) == true) == true 
        || ((snapIn is Vce.ForeignCad.Line) == true 
        || (snapIn is Vce.ForeignCad.PolyLine) == true 
        || (snapIn is Vce.ForeignCad.Poly3D) == true 
        || (snapIn is Vce.ForeignCad.Arc) == true))
        return true;

      return false;
    }

    /// <inheritdoc />
    public override bool IsSnapInSupported(ISnapIn snapIn)
    {
        return IsSnapInSupportedStatic(snapIn);
    }

    /// <summary>
    /// Verifies that the number of nodes is valid
    /// </summary>
    /// <returns></returns>
    public override bool IsNumberOfNodesValid()
    {
      // The true argument selects the polyline rules for minimum node counts.
      return CheckCompositeMinimumNodeCounts(true);
    }

    /// <summary>
    /// Returns this snapin's type of geometry.
    /// </summary>
    public override Vce.Interfaces.FeatureDefinitions.GeometryTypes GeometryType => Vce.Interfaces.FeatureDefinitions.GeometryTypes.Line;

    #region Feature implementation
    /// <summary>
    /// Create a feature using the specified linear feature definition and line definition and attach it to this snapin.
    /// </summary>
    /// <param name="lfd"></param>
    /// <param name="ld"></param>
    public ILineFeature CreateAndHost(ILineFeatureDefinition lfd, ILineDefinition ld)
    {
      return CreateAndHost(lfd, ld, null);
    }

    /// <summary>
    /// Create a feature using the specified linear feature definition and line definition and attach it to this snapin.
    /// </summary>
    /// <param name="lfd"></param>
    /// <param name="ld"></param>
    /// <param name="attributeValues"></param>
    public ILineFeature CreateAndHost(ILineFeatureDefinition lfd, ILineDefinition ld, IEnumerable<object> attributeValues)
    {
      string name = null;

      // Delete the current feature if one exists
      DeleteFeatureAndUnhost();

      // If we haven't been given a line definition, use the line feature definition's default line definition
      if (lfd != null && ld == null)
        ld = this.GetConcordanceAccess()[lfd.DefaultLineDefinition] as ILineDefinition;

      // If we didn't have either pieces needed to create a line, bail out.
      if (lfd == null || ld == null)
        return null;

      // new feature
      var featureManager = GetFeatureManager();
      if(featureManager == null)
        return null;
        
      // When attribute values are null, the overload without them is used.
      var newFeature = attributeValues == null ? featureManager.Add(this, lfd, ld) : featureManager.Add(this, lfd, ld, attributeValues);
      Feature = newFeature;

      // A ByBlock line colour falls back to the feature definition colour.
      Color = ld.Color == Vce.Graphics.ByBlock.Color
          ? lfd.Color
          : ld.Color;

      Layer = lfd.Layer;

      name = GetFeatureName(lfd, ld);
      // An empty name from both definitions leaves the existing name unchanged.
      if (string.IsNullOrEmpty(name) == false)
        Name = name;

      return newFeature;
    }

    private string GetFeatureName(ILineFeatureDefinition lfd, ILineDefinition ld)
    {
      // The feature definition name wins; the line definition name is used only when the first is
      // null or empty.
      string supplementedName = lfd.Name;

      if (string.IsNullOrEmpty(supplementedName))
        supplementedName = ld.Name;

      return supplementedName;
    }
    #endregion
    #endregion
  }
}
