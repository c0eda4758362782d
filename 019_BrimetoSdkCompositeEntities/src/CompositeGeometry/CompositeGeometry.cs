/*
 * Keeps a named, coloured, layered shape built from a list of referenced drawing entities, and
 * optionally hosts one feature stored as a serial number. All drawing, snapping, transforms and
 * polyseg building go to the subclass's Renderer, and the sizes derived here (bounds, length,
 * elevations) come from the renderer's polysegs or the entities. Edits to the entity list go
 * through private Add, Remove and RemoveAt, and each of them asks the renderer to recalculate.
 * Batch operations set supressRecalc, restore its earlier value afterwards and then recalculate
 * once. Notifications from the host drive replacement, clean-up and self-deletion, and
 * ReadBody/WriteBody persist the state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Properties;
using Brimeto.Sdk.CompositeEntities.Interfaces;
using Brimeto.Sdk.Interfaces;
using Brimeto.Vce.Alignment.Linestring;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.ForeignCad;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.FeatureDefinitions;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Persistence;
using Brimeto.Vce.Properties;
using Brimeto.Vce.Utilities;
using Color = System.Drawing.Color;
using IFeature = Brimeto.Sdk.Interfaces.IFeature;
using IFeatureManager = Brimeto.Sdk.Interfaces.IFeatureManager;
using IFeatureSettings = Brimeto.Sdk.Interfaces.IFeatureSettings;
using PolySeg = Brimeto.Vce.Geometry.PolySeg;

namespace Brimeto.Sdk.CompositeEntities.CompositeGeometry
{
  /// <summary>
  /// Subclasses supply the renderer, the description, the geometry type, which snap-ins they accept
  /// and the node-count rule. This base keeps the entity list and its persistence.
  /// </summary>
  public abstract class CompositeGeometry : ICompositeGeometry
  {
    #region Private Fields

    private string name;
    private Color color;
    private uint layer;
    private bool visible;
    /// <summary>
    /// Serial of the hosted feature. Any value at or below ConcordanceAccess.EntityNotFound means
    /// no feature is hosted, which is how IsHosting and Feature test it.
    /// </summary>
    private uint featureCode;
    private bool dirty;
    private uint serialNumber;
    /// <summary>
    /// Each item wraps one referenced snap-in plus its DefinesGeometry flag. The same list instance
    /// is handed out by GetList, Get, Get2 and the enumerators.
    /// </summary>
    private List<ICompositeGeometryEntityPersistantItem> entities;
    private CompositeGeometryContainer compositeGeometryContainer;
    private const string nameLabel = "Name";
    private const string colorLabel = "Color";
    private const string layerLabel = "Layer";
    private const string visibleLabel = "Visible";
    private const string featureLabel = "Feature";
    private const string EntitiesLabel = "Entities";
    /// <summary>
    /// When true, Recalculate does nothing. Batch methods save the old value and restore it in
    /// finally, so nested batches only recalculate once, in the outermost call.
    /// </summary>
    private bool supressRecalc;

    #endregion Private Fields

    #region Protected Methods

    /// <summary>
    /// Every drawing, picking, snapping, transform and polyseg call on this class goes to this
    /// object.
    /// </summary>
    protected abstract CompositeGeometryRenderer Renderer { get; }

    #endregion Protected Methods

    #region Public Methods

    /// <summary>
    /// New instances start with an empty name, the ByLayer colour and layer, visible, no feature
    /// and no entities.
    /// </summary>
    public CompositeGeometry(uint serialNumber)
    {
      name = string.Empty;
      color = ByLayer.Color;
      layer = ByLayer.Serial;
      visible = true;
      entities = new List<ICompositeGeometryEntityPersistantItem>();
      supressRecalc = false;
      SerialNumber = serialNumber;
    }

    public abstract string Description { get; }

    public abstract GeometryTypes GeometryType { get; }

    public abstract bool IsSnapInSupported(ISnapIn snapIn);

    public abstract bool IsNumberOfNodesValid();

    #endregion Public Methods

    #region ICompositeGeometry Properties

    public string Name
    {
      get { return name; }
      set
      {
        // The change goes through PropertyChanged with the setter, new value, key and old value.
        // Name is the only property here that passes SendGraphicsChangedOptions.Yes.
        this.PropertyChanged(SetNameValue, value, PropertyKeys.CompositeGeometry_Name, name, SendGraphicsChangedOptions.Yes);
      }
    }

    public string SetName
    {
      set {  Name = value; }
    }

    /// <summary>
    /// Merges the bounds of the renderer's intersection polysegs. If there are none, the freshly
    /// constructed Limits3D(true) is returned unchanged.
    /// </summary>
    public Limits3D BoundingBox
    {
      get
      {
        var boundingBox = new Limits3D(true);

        foreach (var polySeg in GetIntersectionPolysegs())
        {
          boundingBox.ExpandToLimits(polySeg.BoundingBox);
        }

        return boundingBox;
      }
    }

    public Color Color
    {
      get { return color; }
      set
      {
        this.PropertyChanged(SetColor, value, PropertyKeys.CompositeGeometry_Color, color, SendGraphicsChangedOptions.No);
      }
    }

    public uint Layer
    {
      get { return layer; }
      set
      {
        this.PropertyChanged(SetLayer, value, PropertyKeys.CompositeGeometry_Layer, layer, SendGraphicsChangedOptions.No);
      }
    }

    public bool Visible
    {
      get { return visible; }
      set
      {
        this.PropertyChanged(SetVisible, value, PropertyKeys.CompositeGeometry_Visible, visible, SendGraphicsChangedOptions.No);
      }
    }

    protected IFeature Feature
    {
      get
      {
        // Serials at or below EntityNotFound mean no feature, so the concordance is not queried.
        if (featureCode <= ConcordanceAccess.EntityNotFound)
          return null;

        // Returns null if the serial resolves to an object that is not an IFeature.
        var feature = this.GetConcordanceAccess()[featureCode] as IFeature;

        return feature;
      }
      set
      {
        // Clearing the feature stores EntityNotFound, so IsHosting becomes false afterwards.
        var featSerial = (uint)(value == null ? ConcordanceAccess.EntityNotFound : value.SerialNumber);

        this.PropertyChanged(SetFeature, featSerial, PropertyKeys.CompositeGeometry_FeatureCode, featureCode, SendGraphicsChangedOptions.No);
      }
    }

    /// <summary>
    /// Casts whatever SetSite stored. That is null after ClearSite or before any site is set.
    /// </summary>
    public ICompositeGeometryContainer CompositeGeometryContainer => (CompositeGeometryContainer) GetSite();

    #endregion ICompositeGeometry Properties

    #region ICompositePolyLine Properties

    public bool Dirty
    {
      get { return dirty; }
      private set { dirty = value; }
    }

    public uint SerialNumber
    {
      get { return serialNumber; }
      private set { serialNumber = value; }
    }

    #endregion ICompositePolyLine Properties

    #region ISnapIn Interface

    #region Nothing Methods

    public virtual void DeleteState(IConcordanceAccess concordance, ITransactionCollector transactionManager)
    {
      BodyTransact.DeleteState(this, concordance, transactionManager);
    }

    #endregion

    #region Something Methods

    /// <summary>
    /// Every entity item receives the message first, and only then does this geometry react to it.
    /// </summary>
    public virtual void Message(NotificationMessage msg, object obj)
    {
      entities.ForEach(a => a.Message(msg, obj));

      switch (msg)
      {
        case NotificationMessage.ZonesChanged:
          this.Recalculate();
          break;

        case NotificationMessage.VisualDirty:
          this.Dirty = true;
          break;

        case NotificationMessage.VisualClean:
          this.Dirty = false;
          break;

        case NotificationMessage.AddToGraphicsCacheCalled:
          this.Renderer.AddToGraphicsCache();
          break;

        case NotificationMessage.ConcordanceChanged:
          // Only a concordance change whose payload is this geometry's layer serial causes a
          // graphics-cache refresh.
          if (obj is uint layer && layer == this.Layer)
            Renderer.AddToGraphicsCache();
          break;

        case NotificationMessage.ConcordanceDeleted:
          if (obj is uint)
          {
            // The deleted serial is our own feature: the link is dropped, and the whole geometry
            // is deleted too when that feature's CreationMethod is the enum default. Any other
            // deleted serial only triggers removal of items whose snap-in is gone.
            if ((uint)obj == featureCode)
            {
              var feature = Feature;
              Feature = null;
              if (feature.CreationMethod == default(CreationMethods))
                DeleteCompositeGeometry();
            }
            else
              DeleteInvalidItems();
          }

          break;

        case NotificationMessage.EntityPreReplaced:
          if (obj is IReplacingEntityArgs replaceArgs)
            ReplaceEntities(replaceArgs);
          break;

        case NotificationMessage.EntityDeleted:
          DeleteInvalidItems();
          break;

        case NotificationMessage.ConcordanceColorChanged:
          // The polygon's fill transparency is reset only when the payload serial is this
          // geometry's own. After that, any hosted feature is marked Pending and then unhosted,
          // whatever the payload.
          if (obj is uint && (this as CompositePolygon) is CompositePolygon { } && (uint)obj == SerialNumber)
            (this as CompositePolygon)?.ResetFillTransparency(null);

          var feature1 = (this as IFeatureHost)?.Provide();
          feature1?.UpdateStatus(FeatureStatus.Pending);

          (this as IFeatureHost)?.DeleteFeatureAndUnhost();
          break;
      }
    }

    #endregion Something Methods

    #region DataSupport Methods

    public virtual void MergeBody(IConcordanceAccess concordance, IPersistentComponentSource source, IQueryMerge queryClient)
    {
      this.ReadBody(concordance, this.GetTransactionCollector(), source);
    }

    public virtual void NewBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, ICreationInformation creationSupport)
    {
    }

    /// <summary>
    /// Fields are read directly rather than through the property setters, so no change
    /// notifications are raised while loading.
    /// </summary>
    public virtual void ReadBody(IConcordanceAccess concordance, ITransactionCollector transactionManager, IPersistentComponentSource source)
    {
      name = source.GetString(Resources.UsAesopLight_nameLabel);
      color = Color.FromArgb(source.GetInt32(Resources.UsAesopLight_colorLabel));
      layer = source.GetComponent(Resources.UsAesopLight_layerLabel);
      // A missing layer component falls back to ByLayer. This mirrors WriteBody, which skips the
      // layer when it equals ByLayer.Serial.
      if (layer == ConcordanceAccess.EntityNotFound)
        layer = ByLayer.Serial;
      visible = source.GetBoolean(Resources.UsAesopLight_visibleLabel);
      featureCode = source.GetComponent(Resources.UsAesopLight_featureLabel);
      if (featureCode > ConcordanceAccess.EntityNotFound)
      {
        // Registers this geometry as an observer of its feature, which is how it later receives
        // ConcordanceDeleted for that serial.
        concordance.AddObserver(featureCode, SerialNumber);
      }

      entities = PersistenceManager.ReadBody(entities, this, concordance, transactionManager, source, Resources.UsAesopLight_EntitiesLabel);
    }

    public virtual void WriteBody(IConcordanceAccess concordance, IPersistentComponentSink sink)
    {
      sink.AddValue(Resources.UsAesopLight_nameLabel, name);
      sink.AddValue(Resources.UsAesopLight_colorLabel, color.ToArgb());
      // Layer and feature are written only when they differ from ByLayer.Serial and EntityNotFound
      // respectively. ReadBody maps a missing layer back to ByLayer.
      sink.AddComponentIfValid(Resources.UsAesopLight_layerLabel, layer, ByLayer.Serial);
      sink.AddValue(Resources.UsAesopLight_visibleLabel, visible);
      sink.AddComponentIfValid(Resources.UsAesopLight_featureLabel, featureCode, ConcordanceAccess.EntityNotFound);
      PersistenceManager.WriteBody(entities, concordance, sink, Resources.UsAesopLight_EntitiesLabel);
    }

    #endregion DataSupport Methods

    #region Site Methods

    /// <summary>
    /// Any site that is not a CompositeGeometryContainer is refused with SiteRefusedException. On
    /// success the geometry is added to the graphics cache.
    /// </summary>
    public void SetSite(object site)
    {
      if (!(site is CompositeGeometryContainer container))
        throw new SiteRefusedException(
            $"Site not set on {GetType().Name}. Sites must be of type {typeof(CompositeGeometryContainer).Name}. Type '{site.GetType().Name}' received");

      compositeGeometryContainer = container;
      Renderer.AddToGraphicsCache();
    }

    /// <summary>
    /// Leaves the graphics cache before the container reference is dropped, the reverse of SetSite.
    /// </summary>
    public void ClearSite()
    {
      Renderer.RemoveFromGraphicsCache();
      compositeGeometryContainer = null;
    }

    public object GetSite()
    {
      return compositeGeometryContainer;
    }

    #endregion Site Methods

    #endregion ISnapIn Interface

    #region ICompositePolyLine Interface

    #region Private Methods

    int IndexOf(ICompositeGeometryEntityPersistantItem item)
    {
      return entities.IndexOf(item);
    }

    /// <summary>
    /// Each private list edit triggers Recalculate, which is a no-op while a batch has
    /// supressRecalc set.
    /// </summary>
    private void RemoveAt(int index)
    {
      this.ItemRemovedAt(index, GetList, SendGraphicsChangedOptions.No, PropertyKeys.CompositeGeometry_Entities);
      Recalculate();
    }

    private void Add(ICompositeGeometryEntityPersistantItem item)
    {
      this.ItemAdded(item, Get, SendGraphicsChangedOptions.No, PropertyKeys.CompositeGeometry_Entities);
      Recalculate();
    }

    /// <summary>
    /// Recalculates only when ItemRemoved reports that the item was actually removed.
    /// </summary>
    private bool Remove(ICompositeGeometryEntityPersistantItem item)
    {
      var retVal = this.ItemRemoved(item, Get2, SendGraphicsChangedOptions.No, PropertyKeys.CompositeGeometry_Entities);
      if (retVal)
        Recalculate();
      return retVal;
    }

    #endregion Private Methods

    #region IEnumerable<ICompositeGeometryEntityPersistantItem> Implementation

    public IEnumerator<ICompositeGeometryEntityPersistantItem> GetEnumerator()
    {
      return entities.GetEnumerator();
    }

    #endregion IEnumerable<ICompositeGeometryEntityPersistantItem> Implementation

    #region IEnumerable Explicit Implementation

    IEnumerator IEnumerable.GetEnumerator()
    {
      return entities.GetEnumerator();
    }

    #endregion IEnumerable Explicit Implementation

    #endregion ICompositePolyLine Interface

    #region IDuplicatable Implementation

    /// <summary>
    /// Dependencies of the entities are recorded first. A hosted feature is then scheduled for
    /// duplication with this geometry and ordered relative to it.
    /// </summary>
    void IDuplicatable.RecordDependencies(IDuplicatorInternals duplicator)
    {
      entities.ForEach(a => a.RecordDependencies(duplicator));
      if (this.Feature != null)
      {
        duplicator.ScheduleDuplication(Feature, this);
        duplicator.SetDuplicationOrder(Feature, this);
      }
    }

    void IDuplicatable.CopyBody(IConcordanceAccess access, ITransactionCollector transMgr, IDuplicatable source, IDuplicatorInternals context)
    {
      var compGeo = source as CompositeGeometry;
      // Only another CompositeGeometry can be the copy source. Anything else throws
      // ArgumentException.
      if (compGeo is null)
        throw new ArgumentException($@"You must pass in type {typeof(CompositeGeometry)} not type {source.GetType()}");

      transMgr.CopyBody(compGeo, this, context);
    }

    #endregion IDuplicatable Implementation

    #region IElement Members

    public void PopulateGraphicsCache(IGraphicsCacheFiller requestingCache)
    {
      this.Renderer.PopulateGraphicsCache(requestingCache);
    }

    public void Refresh(IBagControl bag, IRenderingFilter filter, IBlockRenderingContext context)
    {
      Renderer.Refresh(bag, filter, context);
    }

    public bool AllowPicking(IRenderingFilter filter)
    {
      return Renderer.AllowPicking(filter);
    }

    public bool IsVisible(IRenderingFilter filter)
    {
      return Renderer.IsVisible(filter);
    }

    #endregion IElement Members

    #region ITransformable Members

    public ResultsOfTransform Transform(TransformData transform)
    {
      return Renderer.Transform(transform);
    }

    public bool CanTransform =>  Renderer.CanTransform;

    #endregion ITransformable Members

    #region ISnapable Members

    public Point3D[] GetSnapPoints(ICoordinateSystemDefinition csd, SnapMode mode, Point3D pickPoint, Point3D lastPoint)
    {
      return Renderer.GetSnapPoints(csd, mode, pickPoint, lastPoint);
    }

    public PolySeg.PolySeg[] GetIntersectionPolysegs()
    {
      return Renderer.GetIntersectionPolysegs();
    }

    #endregion ISnapable Members

    #region IHost implementation

    public IProject Project => CompositeGeometryContainer.GetHostProjectInterface();

    #endregion

    #region IFeatureHost Implementation

    /// <summary>
    /// True whenever a feature serial above EntityNotFound is stored, even if it no longer resolves
    /// to an IFeature.
    /// </summary>
    public bool IsHosting => featureCode > ConcordanceAccess.EntityNotFound;

    #endregion IFeatureHost Implementation

    #region IPolyseg implementation

    public IPolyseg Geometry => this;

    public void DeleteFeatureAndUnhost()
    {
      // Nothing happens when no feature is hosted or no feature manager is found. Otherwise the
      // link is cleared before the feature is removed from the manager.
      if (IsHosting)
      {
        var featureManager = GetFeatureManager();
        if (featureManager is { })
        {
          var feat = Feature;

          Feature = null;

          featureManager.Remove(feat);
        }
      }
    }

    public IFeature Provide()
    {
      return Feature;
    }

    protected IFeatureManager GetFeatureManager()
    {
      // The manager is read from the project-features settings object held in the concordance
      // under ConcordanceAccess.ProjectFeatures.
      return ((IFeatureSettings) this.GetConcordanceAccess()[ConcordanceAccess.ProjectFeatures]).FeatureManager;
    }

    public PolySeg.PolySeg ComputePolySeg()
    {
      return Renderer.ComputePolySeg();
    }

    public PolySeg.PolySeg ComputePolySeg(ICoordinateSystemDefinition csd)
    {
      return Renderer.ComputePolySeg(csd);
    }

    public PolySeg.PolySeg ComputeVerticalPolySeg()
    {
      return Renderer.ComputeVerticalPolySeg();
    }

    /// <summary>
    /// Sum of the lengths of the renderer's intersection polysegs, or 0.0 when there are none.
    /// </summary>
    public double Length
    {
      get
      {
        var length = 0.0;
        foreach (var polyseg in GetIntersectionPolysegs())
          length += polyseg.Length();

        return length;
      }
    }

    /// <summary>
    /// Only entities that define geometry and whose snap-in is an IPolyseg take part. Each one
    /// yields its elevation, minimum and maximum, NaN values are dropped, and an empty result gives
    /// NaN for both outputs. The method always returns true.
    /// </summary>
    public bool GetLimitElevations(out double minElevation, out double maxElevation)
    {
      var elevations = entities.Where(entity => entity.DefinesGeometry && entity.SnapIn is IPolyseg)
                               .SelectMany(CalcVerticeLimitElevation)
                               .Where(elevation => !double.IsNaN(elevation))
                               .ToList();

      minElevation = elevations.Any() ? elevations.Min() : Double.NaN;
      maxElevation = elevations.Any() ? elevations.Max() : Double.NaN;

      return true;
    }

    public double Elevation
    {
      get
      {
        if (!GetLimitElevations(out var min, out var max))
          return double.NaN;

        if (double.IsNaN(min) && double.IsNaN(max))
          return double.NaN;

        // A single elevation exists only when min and max agree within the wire minimum length.
        // For example, min 10.0 and max 10.0 give 10.0, while min 10.0 and max 12.0 give NaN
        // whenever 2.0 is at least that length.
        return Math.Abs(min - max) < WireUtils.GetMinimumLength() ? min : double.NaN;
      }
    }

    public double MinElevation
    {
      get
      {
        GetLimitElevations(out var min, out _);
        return min;
      }
    }

    public double MaxElevation
    {
      get
      {
        GetLimitElevations(out _, out var max);
        return max;
      }
    }

    #endregion

    #region ICompositeGeometry Methodes

    /// <summary>
    /// Unsupported snap-ins are skipped. A new entity gets a new item, and an already listed
    /// snap-in (matched by serial) only has its DefinesGeometry flag updated. Duplicates within one
    /// call are therefore added once.
    /// </summary>
    public virtual void AddEntities(ICompositeGeometryEntity[] entities)
    {
      var temporarySupressRecalc = supressRecalc;
      supressRecalc = true;
      try
      {
        foreach (var entity in entities)
        {
          if (!IsSnapInSupported(entity.SnapIn))
            continue;

          var persistantItem = FindEntity(entity);

          if (persistantItem is null)
          {
            Add(persistantItem = new CompositeGeometryEntityPersistantItem(entity));
            continue;
          }

          persistantItem.DefinesGeometry = entity.DefinesGeometry;
        }
      }
      finally
      {
        supressRecalc = temporarySupressRecalc;
      }

      Recalculate();
    }

    /// <summary>
    /// Items whose snap-in is not in the new set are removed first, and then the set is added or
    /// updated. Recalculation happens once, at the end.
    /// </summary>
    public virtual void ChangeEntities(ICompositeGeometryEntity[] entities)
    {
      var temporarySupressRecalc = supressRecalc;
      supressRecalc = true;
      try
      {
        DeleteNotContainedEntities(entities);
        AddEntities(entities);
      }
      finally
      {
        supressRecalc = temporarySupressRecalc;
      }

      Recalculate();
    }

    public virtual void RemoveEntities(ICompositeGeometryEntity[] entities, bool deleteIfEmpty = true)
    {
      var temporarySupressRecalc = supressRecalc;
      supressRecalc = true;
      try
      {
        // Lazy query. RemoveEntities takes all indices before removing anything, because
        // OrderByDescending buffers its source first.
        var entitiesToDeleteQuery = this.Where(persistantItem => IsPersistantItemInEntities(persistantItem, entities))
                                        .Select(IndexOf);

        RemoveEntities(entitiesToDeleteQuery);
      }
      finally
      {
        supressRecalc = temporarySupressRecalc;
      }

      Recalculate();

      // When the last item was removed and deleteIfEmpty is true, the whole geometry is deleted
      // and its feature unhosted.
      if (deleteIfEmpty)
        DeleteIfEmpty();
    }

    public virtual void DeleteFeatureAndAllEntites()
    {
      var temporarySupressRecalc = supressRecalc;
      supressRecalc = true;
      try
      {
        var persistantEntitiesWithSnapIn = this.Where(persistantItem => persistantItem.SnapIn != null);

        // Serials are copied with ToList before the items are removed, because the lazy query
        // above would no longer find the removed items.
        var serials = persistantEntitiesWithSnapIn.Select(persistantItem => persistantItem.SnapIn.SerialNumber)
                                                  .ToList();

        var worldView = (WorldView) Project.GetMemberContainer(MandatoryContainers.WorldView);

        // Without a world view, neither the items nor their entities are removed; only invalid
        // items are cleaned up.
        if (worldView != null)
        {
          RemoveEntities(persistantEntitiesWithSnapIn.Select(IndexOf));

          foreach (var serial in serials)
          {
            if (serial > ConcordanceAccess.EntityNotFound)
              worldView.Remove(serial);
          }
        }

        // If nothing is left, DeleteInvalidItems leads through DeleteIfEmpty to deleting this
        // geometry and unhosting its feature.
        DeleteInvalidItems();
      }
      finally
      {
        supressRecalc = temporarySupressRecalc;
      }

      Recalculate();
    }

    protected void DeleteNotContainedEntities(ICompositeGeometryEntity[] entities)
    {
      var deleteQuery = this.Where(a => !IsPersistantItemInEntities(a, entities))
                            .Select(IndexOf);

      RemoveEntities(deleteQuery);
    }

    protected void RemoveEntities(IEnumerable<int> entitiesToDeleteQuery)
    {
      // Indices are removed from the highest down, so earlier indices stay valid. For example, {1,
      // 3} removes index 3 and then index 1.
      foreach (var index in entitiesToDeleteQuery.OrderByDescending(index => index))
        RemoveAt(index);

      this.Renderer.AddToGraphicsCache();
    }

    protected bool IsPersistantItemInEntities(ICompositeGeometryEntityPersistantItem persistantItem, ICompositeGeometryEntity[] entities)
    {
      return FindPersistantItemInEntities(persistantItem, entities).Any();
    }

    protected IEnumerable<ICompositeGeometryEntity> FindPersistantItemInEntities(
        ICompositeGeometryEntityPersistantItem persistantItem, ICompositeGeometryEntity[] entities)
    {
      // Matching is by snap-in serial number. An item or entity without a snap-in never matches,
      // so items whose snap-in is gone are always treated as not contained.
      return entities.Where(entity => persistantItem.SnapIn != null).Where(entity => entity.SnapIn != null).Where(entity => persistantItem.SnapIn.SerialNumber == entity.SnapIn.SerialNumber);
    }

    protected ICompositeGeometryEntityPersistantItem FindEntity(ICompositeGeometryEntity entity)
    {
      if (entity.SnapIn != null)
      {
        return FindEntity(entity.SnapIn.SerialNumber);
      }

      return null;
    }

    /// <summary>
    /// Returns the first item whose snap-in has this serial, or null if there is none.
    /// </summary>
    protected ICompositeGeometryEntityPersistantItem FindEntity(uint serialNumber)
    {
      return this.Where(a => a.SnapIn is {} && a.SnapIn.SerialNumber == serialNumber)
                 .FirstOrDefault();
    }

    protected void Recalculate()
    {
      if (!supressRecalc)
      {
        Renderer.Recalculate();
      }
    }

    protected void DeleteInvalidItems()
    {
      var temporarySupressRecalc = supressRecalc;
      supressRecalc = true;

      try
      {
        // delete all persistant items, that have no parameter element any longer
        // when parameter is deleted, there is no chance to check whether item of invalid
        // or not, since there are no more clues about what the parameter used to be

        // build query to get all persistant entities with no associated snap ins
        var deleteInvalidPersistantEntityQuery = this.Where(persistantEntity => persistantEntity.SnapIn == null)
                                                     .Select(IndexOf);

        // The emptiness check runs before the items without a snap-in are removed.
        DeleteIfEmpty();
        RemoveEntities(deleteInvalidPersistantEntityQuery);
      }
      finally
      {
        supressRecalc = temporarySupressRecalc;
      }

      Recalculate();
    }

    protected void DeleteIfEmpty()
    {
      if (!this.Any())
        DeleteCompositeGeometry();
    }

    /// <summary>
    /// Unhosts the feature before asking the container to remove this geometry by serial number.
    /// </summary>
    protected void DeleteCompositeGeometry()
    {
      DeleteFeatureAndUnhost();
      compositeGeometryContainer.Remove(SerialNumber);
    }

    /// <summary>
    /// The original entity's DefinesGeometry flag is carried over to all of its replacements. If
    /// the original is not found, the replacements are added with false.
    /// </summary>
    protected void ReplaceEntities(IReplacingEntityArgs replaceArgs)
    {
      var temporarySupressRecalc = supressRecalc;
      supressRecalc = true;
      try
      {
        this.DeleteEntity(replaceArgs.OriginalEntitySerial, out var isChecked);
        AddEntity(replaceArgs.NewEntitySerials, isChecked);
      }
      finally
      {
        supressRecalc = temporarySupressRecalc;
      }

      Recalculate();
    }

    private void AddEntity(uint[] newEntitySerials, bool isChecked)
    {
      var entities = new List <ICompositeGeometryEntity>();
      foreach (var newEntitySerial in newEntitySerials)
      {
        // Serials that do not resolve in the concordance are skipped silently.
        var newEntity = this.GetConcordanceAccess()[newEntitySerial];

        if (newEntity is { })
        {
          var compositeGeometryEntity = new CompositeGeometryEntity(newEntity, isChecked);
          entities.Add(compositeGeometryEntity);
        }
      }

      var entitiesArray = entities.ToArray();

      AddEntities(entitiesArray);
    }

    private void DeleteEntity(uint serial, out bool isChecked)
    {
      var isCheckedNew = false;

      var persistantItem = FindEntity(serial);
      if (persistantItem is {})
      {
        isCheckedNew = persistantItem.DefinesGeometry;
        this.Remove(persistantItem);
      }

      isChecked = isCheckedNew;
    }

    /// <summary>
    /// Entities that do not define geometry are skipped, and an empty list passes. Polygons need at
    /// least 3 nodes unless ignorePolygons is set, linestrings need 2 polyseg nodes, polylines need
    /// a count of 2, and any other snap-in type fails. The cases are tested in the order written.
    /// </summary>
    protected bool CheckCompositeMinimumNodeCounts(bool ignorePolygons)
    {
      foreach (var item in entities)
      {
        if (!item.DefinesGeometry)
          continue;

        switch (item.SnapIn)
        {
          case IPolyseg polySeg when polySeg is Polygon:
          {
            if (ignorePolygons || polySeg.ComputePolySeg().NumberOfNodes >= 3)
              continue;
            return false;
          }

          case Linestring line:
            if (line.ComputePolySeg().NumberOfNodes < 2)
              return false;
            break;

          case PolyLineBase polyline:
            if(polyline.Count < 2)
              return false;
            break;

          default:
            return false;
        }
      }

      return true;
    }

    #region property methods

    /// <summary>
    /// Raw field setters that the properties pass to PropertyChanged as the way to apply a value.
    /// </summary>
    void SetNameValue(string val)
    {
      name = val;
    }

    void SetColor(Color val)
    {
      color = val;
    }

    void SetLayer(uint val)
    {
      layer = val;
    }

    void SetVisible(bool val)
    {
      visible = val;
    }

    void SetFeature(uint val)
    {
      featureCode = val;
    }

    #endregion property methods

    #region protected list methods

    /// <summary>
    /// GetList, Get and Get2 all return the same live list that ItemRemovedAt, ItemAdded and
    /// ItemRemoved work on.
    /// </summary>
    IList<ICompositeGeometryEntityPersistantItem> GetList()
    {
      return entities;
    }

    IList<ICompositeGeometryEntityPersistantItem> Get()
    {
      return entities;
    }

    IList<ICompositeGeometryEntityPersistantItem> Get2()
    {
      return entities;
    }

    #endregion protected list methods

    /// <summary>
    /// Builds a GeometryCalc for the snap-in as an IPolyseg in this project and returns its
    /// elevation, minimum and maximum, in that order.
    /// </summary>
    private IEnumerable<double> CalcVerticeLimitElevation(ICompositeGeometryEntityPersistantItem item)
    {
      var areaLengthElevationParam =
          new GeometryCalc(item.SnapIn as IPolyseg, Project)
              .CalcAreaLengthElevation();

      return new[] { areaLengthElevationParam.Elevation, areaLengthElevationParam.MinElevation, areaLengthElevationParam.MaxElevation };
    }
    #endregion
  }
}
