/*
 * Wraps a tunnel convergence monitoring point so the UI can show it in a property grid, offer
 * context-menu commands and show an icon and description. The constructor stores the point, loads
 * the shared icon and resolves the tunnel monitoring and monitoring services from the point's host
 * project. MyPropertyCollection builds the grid rows. Each row gets a getter delegate, and some
 * also get a setter. Displacement and threshold rows read through a PropertyValueSource that
 * reaches the services through its owner, so those services must already be resolved by the
 * constructor before the grid is built.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Brimeto.Properties;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringObject;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringTask;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Tunneling.Monitoring;
using Brimeto.Vce.Services.Monitoring.Interfaces;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.PropertyGrid;
using Brimeto.Vce.UI.DisplaySettings;
using Brimeto.Vce.UI.Wrapper;
using Brimeto.Vce.UI.Wrapper.PropertyDescriptors;
using Brimeto.Vce.UI.Wrapper.TypeConverters;

namespace Brimeto.Vce.UI.Monitoring
{
  [UIWrapper(typeof (Brimeto.Vce.Data.Monitoring.TunnelConvergenceMonitoringPoint))]
  [Guid("C337FA48-F6A1-49BC-8709-B6B9753CD928")]
  public partial class WTunnelConvergenceMonitoringPoint : IUIEntityWrapper, IWrapperContextMenuSupport, ICommandControl
  {
    /// <summary>
    /// The wrapped point. It is set by the constructor, by the Entity setter and again by every
    /// MyPropertyCollection call, so the last of these wins.
    /// </summary>
    private ITunnelConvergenceMonitoringPoint monitoringPoint;
    /// <summary>
    /// Static, so every wrapper instance shares one icon. Each construction reloads it and
    /// overwrites the value that earlier instances return from Image.
    /// </summary>
    private static IRasterBitmap image;
    /// <summary>
    /// Resolved once per wrapper in the constructor. The displacement getters in
    /// PropertyValueSource reach it through their owner reference.
    /// </summary>
    private ITunnelMonitoringService tunnelMonitoringService;
    private IMonitoringService monitoringService;

    /// <summary>
    /// myObject must implement ITunnelConvergenceMonitoringPoint and be castable to ISnapIn.
    /// Otherwise an explicit cast throws InvalidCastException before any service is resolved.
    /// </summary>
    public WTunnelConvergenceMonitoringPoint(object myObject)
    {
      // The assignment inside the cast stores the point first. The same reference is then passed
      // to Helper.GetHostProject, so the field and the project lookup always refer to the same
      // object.
      Brimeto.Vce.Core.Components.Project hostProject = Helper.GetHostProject((Brimeto.Vce.Interfaces.SnapIn.ISnapIn) (this.monitoringPoint = (ITunnelConvergenceMonitoringPoint) myObject));
      // The icon is read from an embedded PNG resource in this assembly. The last argument is a
      // flag derived from a ResourceData integer being non-zero.
      WTunnelConvergenceMonitoringPoint.image = ThemeManager.GetRasterBitmap(typeof (WTunnelConvergenceMonitoringPoint).Assembly, "Brimeto.Vce.UI.Monitoring.Resources.telescop_icon.png", ResourceData.GetInt(0) != 0);
      // Both services come from the point's own host project, so a wrapper only sees data from the
      // project that owns its point.
      this.tunnelMonitoringService = hostProject.ResolveService<ITunnelMonitoringService>();
      this.monitoringService = hostProject.ResolveService<IMonitoringService>();
    }

    /// <summary>
    /// The explicit interface view uses `as`, so it yields null instead of throwing when the stored
    /// point is not an ISnapIn.
    /// </summary>
    Brimeto.Vce.Interfaces.SnapIn.ISnapIn IUIEntityWrapper.Entity => Entity as Brimeto.Vce.Interfaces.SnapIn.ISnapIn;

    public object Entity
    {
      get
      {
        return this.monitoringPoint;
      }
      set
      {
        // Values of any other type are ignored without error, and the previously wrapped point
        // stays in place.
        ITunnelConvergenceMonitoringPoint convergenceMonitoringPoint = value as ITunnelConvergenceMonitoringPoint;
        if (convergenceMonitoringPoint == null)
          return;
        this.monitoringPoint = convergenceMonitoringPoint;
      }
    }

    public string TypeDescription
    {
      get
      {
        return StrongTypedStringTable.WTunnelConvergenceMonitoringPoint_TypeDesciption;
      }
    }

    public string Description
    {
      get
      {
        // Falls back to an empty string when the point has no parent or the parent's PointID is
        // null. The description is therefore never null.
        return this.monitoringPoint.ParentPoint?.PointID ?? string.Empty;
      }
    }

    public IRasterBitmap Image
    {
      get
      {
        return WTunnelConvergenceMonitoringPoint.image;
      }
    }

    /// <summary>
    /// Fills the given grid collection and returns that same instance. It adds the class name and
    /// serial number first, then twelve property rows under the basic, displacement,
    /// warning-threshold and alarm-threshold categories. Rows with a null setter are display-only;
    /// the six threshold rows receive setter delegates from PropertyValueSource.
    /// </summary>
    public CommonPropertyGridCollection MyPropertyCollection(
      object myObject,
      CommonPropertyGridCollection commonPropertyGridCollection)
    {
      // Replaces the wrapped point with myObject. A later Entity or Description call on this
      // wrapper therefore reflects the last point shown in the grid.
      this.monitoringPoint = (ITunnelConvergenceMonitoringPoint) myObject;
      Brimeto.Vce.Core.Components.Project project = Helper.GetHostProject((Brimeto.Vce.Interfaces.SnapIn.ISnapIn) this.monitoringPoint);
      // A new value source is created per call. It captures this wrapper as owner so its getters
      // can use the services resolved in the constructor. It also captures the project that every
      // row's ProjectContainerAttribute is tied to.
      WTunnelConvergenceMonitoringPoint.PropertyValueSource valueSource = new WTunnelConvergenceMonitoringPoint.PropertyValueSource()
      {
        owner = this,
        project = project
      };
      // The header entries come before the property rows: the localized type name with its
      // interface type, then the entity serial number. The serial number is read through IUnique,
      // so the point must also implement that interface.
      commonPropertyGridCollection.AddClassName(this.TypeDescription, typeof (ITunnelConvergenceMonitoringPoint));
      commonPropertyGridCollection.AddEntitySerialNumber(((IUnique) this.monitoringPoint).SerialNumber);
      // The point ID row has no setter. Its getter is a static cached delegate, built on the first
      // call and reused by every later call and every wrapper. Each row's description key is
      // formatted from a fresh Guid and a number, so no two calls produce the same string.
      WrapperHelper.AddPropertyDescriptorToCollection(this.monitoringPoint, commonPropertyGridCollection, new DefaultGenericGridPropertyDescriptorCreator<TypeConverterTextBoxEdit, TypeConverterTextBoxEdit.TypeConverterTextBoxEditData>(project, (PropertyDescriptorBase.SetData) null, WTunnelConvergenceMonitoringPoint.PropertyGetters.PointIdGetter ?? (WTunnelConvergenceMonitoringPoint.PropertyGetters.PointIdGetter = new GetData(WTunnelConvergenceMonitoringPoint.PropertyGetters.Instance.GetPointId)), PropertyKeys.PointInformation_OriginalPointId, typeof (string), string.Format(StrongTypedStringTable.WDataManager_Description_CategoryName_Basic_Defined_Property3, Guid.NewGuid(), 3), StrongTypedStringTable.WTunnelConvergenceMonitoringPoint_Category_Basic, StrongTypedStringTable.WTunnelConvergenceMonitoringPoint_Properties_PointId_DisplayName, StrongTypedStringTable.WTunnelConvergenceMonitoringPoint_Properties_PointId_Description, new List<Attribute>()
      {
        new ProjectContainerAttribute((IProject) valueSource.project)
      }));
      // The reference date row is display-only. Its default value is an uninitialised DateTime,
      // and it is formatted through DateTimeConverter.
      WrapperHelper.AddPropertyDescriptorToCollection(this.monitoringPoint, commonPropertyGridCollection, new DefaultGenericGridPropertyDescriptorCreator<TypeConverterTextBoxEdit, TypeConverterTextBoxEdit.TypeConverterTextBoxEditData>(valueSource.project, (PropertyDescriptorBase.SetData) null, new GetData(valueSource.GetReferenceDate), PropertyKeys.Coordinate_ReferenceDate_Displacement, typeof (string), string.Format(StrongTypedStringTable.WDataManager_Description_CategoryName_Basic_Defined_Property3, Guid.NewGuid(), 18), StrongTypedStringTable.WTunnelConvergenceMonitoringPoint_Category_Basic, StrongTypedStringTable.WMonitoringPoint_Properties_ReferenceDate_DisplayName, StrongTypedStringTable.WMonitoringPoint_Properties_ReferenceDate_Description, new List<Attribute>()
      {
        new DefaultValueAttribute((object) new DateTime()),
        new ProjectContainerAttribute((IProject) valueSource.project),
        new TypeConverterAttribute(typeof (DateTimeConverter))
      }));
      // The three displacement rows (station, offset, vertical) use LinearValueConverter. They
      // share one NumberRangeAttribute whose bounds and flag are read from ResourceData. Each
      // row's getter calls the tunnel monitoring service separately, so refreshing all three means
      // three service calls.
      WrapperHelper.AddPropertyDescriptorToCollection(this.monitoringPoint, commonPropertyGridCollection, new DefaultGenericGridPropertyDescriptorCreator<TypeConverterTextBoxEdit, TypeConverterTextBoxEdit.TypeConverterTextBoxEditData>(valueSource.project, (PropertyDescriptorBase.SetData) null, new GetData(valueSource.GetDisplacementZ), PropertyKeys.Alignment_Displacement_Station, typeof (string), string.Format(StrongTypedStringTable.WDataManager_Description_CategoryName_Basic_Defined_Property3, Guid.NewGuid(), 22), StrongTypedStringTable.WTunnelConvergenceMonitoringPoint_Category_Displacement, StrongTypedStringTable.WTunnelConvergenceMonitoringPoint_Category_Displacement_Station_DisplayName, StrongTypedStringTable.WTunnelConvergenceMonitoringPoint_Category_Displacement_Station_Description, new List<Attribute>()
      {
        new ProjectContainerAttribute((IProject) valueSource.project),
        new NumberRangeAttribute(ResourceData.GetDouble(0), ResourceData.GetDouble(1), ResourceData.GetInt(1) != 0),
        new TypeConverterAttribute(typeof (LinearValueConverter))
      }));
      // This row takes its value from the X component of the displacement vector.
      WrapperHelper.AddPropertyDescriptorToCollection(this.monitoringPoint, commonPropertyGridCollection, new DefaultGenericGridPropertyDescriptorCreator<TypeConverterTextBoxEdit, TypeConverterTextBoxEdit.TypeConverterTextBoxEditData>(valueSource.project, (PropertyDescriptorBase.SetData) null, new GetData(valueSource.GetDisplacementX), PropertyKeys.Alignment_Displacement_Offset, typeof (string), string.Format(StrongTypedStringTable.WDataManager_Description_CategoryName_Basic_Defined_Property3, Guid.NewGuid(), 23), StrongTypedStringTable.WTunnelConvergenceMonitoringPoint_Category_Displacement, StrongTypedStringTable.WTunnelConvergenceMonitoringPoint_Category_Displacement_Offset_DisplayName, StrongTypedStringTable.WTunnelConvergenceMonitoringPoint_Category_Displacement_Offset_Description, new List<Attribute>()
      {
        new ProjectContainerAttribute((IProject) valueSource.project),
        new NumberRangeAttribute(ResourceData.GetDouble(0), ResourceData.GetDouble(1), ResourceData.GetInt(1) != 0),
        new TypeConverterAttribute(typeof (LinearValueConverter))
      }));
      // This row takes its value from the Y component of the displacement vector.
      WrapperHelper.AddPropertyDescriptorToCollection(this.monitoringPoint, commonPropertyGridCollection, new DefaultGenericGridPropertyDescriptorCreator<TypeConverterTextBoxEdit, TypeConverterTextBoxEdit.TypeConverterTextBoxEditData>(valueSource.project, (PropertyDescriptorBase.SetData) null, new GetData(valueSource.GetDisplacementY), PropertyKeys.Alignment_Displacement_Vertical, typeof (string), string.Format(StrongTypedStringTable.WDataManager_Description_CategoryName_Basic_Defined_Property3, Guid.NewGuid(), 24), StrongTypedStringTable.WTunnelConvergenceMonitoringPoint_Category_Displacement, StrongTypedStringTable.WTunnelConvergenceMonitoringPoint_Category_Displacement_Vertical_DisplayName, StrongTypedStringTable.WTunnelConvergenceMonitoringPoint_Category_Displacement_Vertical_Description, new List<Attribute>()
      {
        new ProjectContainerAttribute((IProject) valueSource.project),
        new NumberRangeAttribute(ResourceData.GetDouble(0), ResourceData.GetDouble(1), ResourceData.GetInt(1) != 0),
        new TypeConverterAttribute(typeof (LinearValueConverter))
      }));
      // The warning rows are the first editable ones. The grid gets a setter delegate on the value
      // source alongside the getter, and both are bound to the same value source and project.
      WrapperHelper.AddPropertyDescriptorToCollection(this.monitoringPoint, commonPropertyGridCollection, new DefaultGenericGridPropertyDescriptorCreator<TypeConverterTextBoxEdit, TypeConverterTextBoxEdit.TypeConverterTextBoxEditData>(valueSource.project, new PropertyDescriptorBase.SetData(valueSource.SetStationWarning), new GetData(valueSource.GetStationWarning), PropertyKeys.Coordinate_Threshold_Warning_Station, typeof (string), string.Format(StrongTypedStringTable.WDataManager_Description_CategoryName_Basic_Defined_Property3, Guid.NewGuid(), 28), StrongTypedStringTable.WTunnelConvergenceMonitoringPoint_Category_Thresholds_Warning, StrongTypedStringTable.WTunnelConvergenceMonitoringPoint_Category_Thresholds_Warning_Station_DisplayName, StrongTypedStringTable.WTunnelConvergenceMonitoringPoint_Category_Thresholds_Warning_Station_Description, new List<Attribute>()
      {
        new ProjectContainerAttribute((IProject) valueSource.project),
        new NumberRangeAttribute(ResourceData.GetDouble(0), ResourceData.GetDouble(1), ResourceData.GetInt(1) != 0),
        new TypeConverterAttribute(typeof (LinearValueConverter))
      }));
      WrapperHelper.AddPropertyDescriptorToCollection(this.monitoringPoint, commonPropertyGridCollection, new DefaultGenericGridPropertyDescriptorCreator<TypeConverterTextBoxEdit, TypeConverterTextBoxEdit.TypeConverterTextBoxEditData>(valueSource.project, new PropertyDescriptorBase.SetData(valueSource.SetOffsetWarning), new GetData(valueSource.GetOffsetWarning), PropertyKeys.Coordinate_Threshold_Warning_Offset, typeof (string), string.Format(StrongTypedStringTable.WDataManager_Description_CategoryName_Basic_Defined_Property3, Guid.NewGuid(), 29), StrongTypedStringTable.WTunnelConvergenceMonitoringPoint_Category_Thresholds_Warning, StrongTypedStringTable.WTunnelConvergenceMonitoringPoint_Category_Thresholds_Warning_Offset_DisplayName, StrongTypedStringTable.WTunnelConvergenceMonitoringPoint_Category_Thresholds_Warning_Offset_Description, new List<Attribute>()
      {
        new ProjectContainerAttribute((IProject) valueSource.project),
        new NumberRangeAttribute(ResourceData.GetDouble(0), ResourceData.GetDouble(1), ResourceData.GetInt(1) != 0),
        new TypeConverterAttribute(typeof (LinearValueConverter))
      }));
      WrapperHelper.AddPropertyDescriptorToCollection(this.monitoringPoint, commonPropertyGridCollection, new DefaultGenericGridPropertyDescriptorCreator<TypeConverterTextBoxEdit, TypeConverterTextBoxEdit.TypeConverterTextBoxEditData>(valueSource.project, new PropertyDescriptorBase.SetData(valueSource.SetVerticalWarning), new GetData(valueSource.GetVerticalWarning), PropertyKeys.Coordinate_Threshold_Warning_Vertical, typeof (string), string.Format(StrongTypedStringTable.WDataManager_Description_CategoryName_Basic_Defined_Property3, Guid.NewGuid(), 30), StrongTypedStringTable.WTunnelConvergenceMonitoringPoint_Category_Thresholds_Warning, StrongTypedStringTable.WTunnelConvergenceMonitoringPoint_Category_Thresholds_Warning_Vertical_DisplayName, StrongTypedStringTable.WTunnelConvergenceMonitoringPoint_Category_Thresholds_Warning_Vertical_Description, new List<Attribute>()
      {
        new ProjectContainerAttribute((IProject) valueSource.project),
        new NumberRangeAttribute(ResourceData.GetDouble(0), ResourceData.GetDouble(1), ResourceData.GetInt(1) != 0),
        new TypeConverterAttribute(typeof (LinearValueConverter))
      }));
      // The alarm rows mirror the warning rows. The same range and converter apply, but the
      // getters read the Red threshold values instead of the Yellow ones.
      WrapperHelper.AddPropertyDescriptorToCollection(this.monitoringPoint, commonPropertyGridCollection, new DefaultGenericGridPropertyDescriptorCreator<TypeConverterTextBoxEdit, TypeConverterTextBoxEdit.TypeConverterTextBoxEditData>(valueSource.project, new PropertyDescriptorBase.SetData(valueSource.SetStationAlarm), new GetData(valueSource.GetStationAlarm), PropertyKeys.Coordinate_Threshold_Alarm_Station, typeof (string), string.Format(StrongTypedStringTable.WDataManager_Description_CategoryName_Basic_Defined_Property3, Guid.NewGuid(), 25), StrongTypedStringTable.WTunnelConvergenceMonitoringPoint_Category_Thresholds_Alarm, StrongTypedStringTable.WTunnelConvergenceMonitoringPoint_Category_Thresholds_Alarm_Station_DisplayName, StrongTypedStringTable.WTunnelConvergenceMonitoringPoint_Category_Thresholds_Alarm_Station_Description, new List<Attribute>()
      {
        new ProjectContainerAttribute((IProject) valueSource.project),
        new NumberRangeAttribute(ResourceData.GetDouble(0), ResourceData.GetDouble(1), ResourceData.GetInt(1) != 0),
        new TypeConverterAttribute(typeof (LinearValueConverter))
      }));
      WrapperHelper.AddPropertyDescriptorToCollection(this.monitoringPoint, commonPropertyGridCollection, new DefaultGenericGridPropertyDescriptorCreator<TypeConverterTextBoxEdit, TypeConverterTextBoxEdit.TypeConverterTextBoxEditData>(valueSource.project, new PropertyDescriptorBase.SetData(valueSource.SetOffsetAlarm), new GetData(valueSource.GetOffsetAlarm), PropertyKeys.Coordinate_Threshold_Alarm_Offset, typeof (string), string.Format(StrongTypedStringTable.WDataManager_Description_CategoryName_Basic_Defined_Property3, Guid.NewGuid(), 26), StrongTypedStringTable.WTunnelConvergenceMonitoringPoint_Category_Thresholds_Alarm, StrongTypedStringTable.WTunnelConvergenceMonitoringPoint_Category_Thresholds_Alarm_Offset_DisplayName, StrongTypedStringTable.WTunnelConvergenceMonitoringPoint_Category_Thresholds_Alarm_Offset_Description, new List<Attribute>()
      {
        new ProjectContainerAttribute((IProject) valueSource.project),
        new NumberRangeAttribute(ResourceData.GetDouble(0), ResourceData.GetDouble(1), ResourceData.GetInt(1) != 0),
        new TypeConverterAttribute(typeof (LinearValueConverter))
      }));
      WrapperHelper.AddPropertyDescriptorToCollection(this.monitoringPoint, commonPropertyGridCollection, new DefaultGenericGridPropertyDescriptorCreator<TypeConverterTextBoxEdit, TypeConverterTextBoxEdit.TypeConverterTextBoxEditData>(valueSource.project, new PropertyDescriptorBase.SetData(valueSource.SetVerticalAlarm), new GetData(valueSource.GetVerticalAlarm), PropertyKeys.Coordinate_Threshold_Alarm_Vertical, typeof (string), string.Format(StrongTypedStringTable.WDataManager_Description_CategoryName_Basic_Defined_Property3, Guid.NewGuid(), 27), StrongTypedStringTable.WTunnelConvergenceMonitoringPoint_Category_Thresholds_Alarm, StrongTypedStringTable.WTunnelConvergenceMonitoringPoint_Category_Thresholds_Alarm_Vertical_DisplayName, StrongTypedStringTable.WTunnelConvergenceMonitoringPoint_Category_Thresholds_Alarm_Vertical_Description, new List<Attribute>()
      {
        new ProjectContainerAttribute((IProject) valueSource.project),
        new NumberRangeAttribute(ResourceData.GetDouble(0), ResourceData.GetDouble(1), ResourceData.GetInt(1) != 0),
        new TypeConverterAttribute(typeof (LinearValueConverter))
      }));
      // The synchronization row uses the second cached static getter. It shows a localized text
      // instead of the raw boolean.
      WrapperHelper.AddPropertyDescriptorToCollection(this.monitoringPoint, commonPropertyGridCollection, new DefaultGenericGridPropertyDescriptorCreator<TypeConverterTextBoxEdit, TypeConverterTextBoxEdit.TypeConverterTextBoxEditData>(valueSource.project, (PropertyDescriptorBase.SetData) null, WTunnelConvergenceMonitoringPoint.PropertyGetters.SyncStatusGetter ?? (WTunnelConvergenceMonitoringPoint.PropertyGetters.SyncStatusGetter = new GetData(WTunnelConvergenceMonitoringPoint.PropertyGetters.Instance.GetSyncStatus)), PropertyKeys.SynchronizationStatus, typeof (string), string.Format(StrongTypedStringTable.WDataManager_Description_CategoryName_Basic_Defined_Property3, Guid.NewGuid(), 38), StrongTypedStringTable.WTunnelConvergenceMonitoringPoint_Category_Basic, StrongTypedStringTable.WMonitoringPoint_Properties_IsSync_DisplayName, StrongTypedStringTable.WMonitoringPoint_Properties_IsSync_Description, new List<Attribute>()
      {
        new ProjectContainerAttribute((IProject) valueSource.project)
      }));
      return commonPropertyGridCollection;
    }

    /// <summary>
    /// A new list is built on each call. It holds exactly the twelve keys that MyPropertyCollection
    /// attaches to rows, so any row added there needs its key added here as well.
    /// </summary>
    public List<Guid> ValidPropertyKeys()
    {
      return new List<Guid>() { PropertyKeys.Coordinate_ReferenceDate_Displacement, PropertyKeys.PointInformation_OriginalPointId, PropertyKeys.SynchronizationStatus, PropertyKeys.Coordinate_Threshold_Warning_Station, PropertyKeys.Coordinate_Threshold_Alarm_Station, PropertyKeys.Coordinate_Threshold_Warning_Offset, PropertyKeys.Coordinate_Threshold_Alarm_Offset, PropertyKeys.Coordinate_Threshold_Warning_Vertical, PropertyKeys.Coordinate_Threshold_Alarm_Vertical, PropertyKeys.Alignment_Displacement_Offset, PropertyKeys.Alignment_Displacement_Station, PropertyKeys.Alignment_Displacement_Vertical };
    }

    /// <summary>
    /// The entities argument is not used. Every call returns a fresh array of the same five command
    /// keys, whatever is selected.
    /// </summary>
    public string[] GetCommands(Brimeto.Vce.Interfaces.SnapIn.ICollectionOfEntities entities)
    {
      return new string[5]
      {
        "TunnelMonitoringPoint.MeasurementAction",
        "TunnelMonitoringPoint.FavoriteAction",
        "TunnelMonitoringPoint.CreateFromTypicalAction",
        "TunnelMonitoringPoint.AddCommentAction",
        "TunnelMonitoringPoint.ViewChartAction"
      };
    }

    /// <summary>
    /// Every command is allowed except the chart view. The check is case-insensitive: for example,
    /// "tunnelmonitoringpoint.viewchartaction" returns false and
    /// "TunnelMonitoringPoint.FavoriteAction" returns true. A null cmdKey throws
    /// NullReferenceException from ToLower.
    /// </summary>
    public bool CanExecute(string cmdKey)
    {
      // Both sides are lowered with the current culture before comparing, so casing differences in
      // the key are ignored.
      return cmdKey.ToLower() != "TunnelMonitoringPoint.ViewChartAction".ToLower();
    }

    /// <summary>
    /// Holds getters that need nothing but the entity, so one shared instance and lazily created
    /// static delegates can serve every wrapper and every grid build.
    /// </summary>
    private sealed class PropertyGetters
    {
      /// <summary>
      /// These start as null. MyPropertyCollection assigns each on its first use through the `??`
      /// expression, and later calls reuse the stored delegate.
      /// </summary>
      public static GetData PointIdGetter;
      public static GetData SyncStatusGetter;
      /// <summary>
      /// Stateless singleton target for the cached delegates. Its methods read only their entity
      /// argument.
      /// </summary>
      public static readonly WTunnelConvergenceMonitoringPoint.PropertyGetters Instance = new WTunnelConvergenceMonitoringPoint.PropertyGetters();

      /// <summary>
      /// The entity is cast to ITunnelConvergenceMonitoringPoint and then to IMonitoringPoint, so a
      /// different entity type throws InvalidCastException. A missing parent or a null PointID
      /// yields an empty string.
      /// </summary>
      internal object GetPointId(object entity, Brimeto.Vce.Core.Components.Project currentProject)
      {
        return ((IMonitoringPoint) (ITunnelConvergenceMonitoringPoint) entity).ParentPoint?.PointID ?? string.Empty;
      }

      /// <summary>
      /// Maps IsSync to one of two localized strings: true gives the synced text, and false gives
      /// the pending-changes text.
      /// </summary>
      internal object GetSyncStatus(object entity, Brimeto.Vce.Core.Components.Project currentProject)
      {
        if (((IMonitoringPoint) (ITunnelConvergenceMonitoringPoint) entity).IsSync)
          return StrongTypedStringTable.WMonitoringPoint_Properties_IsSync_Synced;
        return StrongTypedStringTable.WMonitoringPoint_Properties_IsSync_PendingChanges;
      }
    }

    private sealed partial class PropertyValueSource
    {
      /// <summary>
      /// The host project resolved for the point in MyPropertyCollection. It is passed to every
      /// row's descriptor creator and ProjectContainerAttribute.
      /// </summary>
      public Brimeto.Vce.Core.Components.Project project;
      /// <summary>
      /// Back reference to the wrapper. The getters use it to reach the tunnel monitoring and
      /// monitoring services, so it must be set before any row is read.
      /// </summary>
      public WTunnelConvergenceMonitoringPoint owner;

      /// <summary>
      /// Returns the Z component boxed as a double when the service reports the displacements were
      /// found. Otherwise it returns the fallback double from ResourceData, and the default vector
      /// is then ignored.
      /// </summary>
      internal object GetDisplacementZ(object entity, Brimeto.Vce.Core.Components.Project currentProject)
      {
        Vector3D displacements = default (Vector3D);
        // GetDisplacements returns success as a bool and fills the vector through its out
        // parameter. The component is read only when the call succeeded.
        if (this.owner.tunnelMonitoringService.GetDisplacements((IMonitoringPoint) (ITunnelConvergenceMonitoringPoint) entity, out displacements))
          return displacements.Z;
        // The same fallback value is used by all three displacement getters and all six threshold
        // getters, so a missing value looks identical on every row.
        return ResourceData.GetDouble(2);
      }

      /// <summary>
      /// Same lookup as GetDisplacementZ, but it returns the X component. Its grid row is the
      /// offset displacement row.
      /// </summary>
      internal object GetDisplacementX(object entity, Brimeto.Vce.Core.Components.Project currentProject)
      {
        Vector3D displacements = default (Vector3D);
        if (this.owner.tunnelMonitoringService.GetDisplacements((IMonitoringPoint) (ITunnelConvergenceMonitoringPoint) entity, out displacements))
          return displacements.X;
        return ResourceData.GetDouble(2);
      }

      /// <summary>
      /// Same lookup again, returning the Y component for the vertical displacement row.
      /// </summary>
      internal object GetDisplacementY(object entity, Brimeto.Vce.Core.Components.Project currentProject)
      {
        Vector3D displacements = default (Vector3D);
        if (this.owner.tunnelMonitoringService.GetDisplacements((IMonitoringPoint) (ITunnelConvergenceMonitoringPoint) entity, out displacements))
          return displacements.Y;
        return ResourceData.GetDouble(2);
      }

      /// <summary>
      /// Asks the monitoring service for the point's station thresholds on every read and returns
      /// the Yellow level of the Station axis. The entity must cast through
      /// ITunnelConvergenceMonitoringPoint to the base interface.
      /// </summary>
      internal object GetStationWarning(object entity, Brimeto.Vce.Core.Components.Project currentProject)
      {
        IStationPointThresholds thresholds = this.owner.monitoringService.GetConvergencePointStationThreshold((ITunnelConvergenceMonitoringPointBase) (ITunnelConvergenceMonitoringPoint) entity);
        // The null-conditional chain turns any missing link into the fallback. If the thresholds
        // object, its Station part or its Yellow value is null, the result is the ResourceData
        // fallback. If thresholds.Station.Yellow is 5.0, the getter returns 5.0.
        return (thresholds?.Station?.Yellow).GetValueOrDefault(ResourceData.GetDouble(2));
      }

      /// <summary>
      /// Same fetch as GetStationWarning, but it reads the Offset axis's Yellow value, with the
      /// same fallback when any link is null.
      /// </summary>
      internal object GetOffsetWarning(object entity, Brimeto.Vce.Core.Components.Project currentProject)
      {
        IStationPointThresholds thresholds = this.owner.monitoringService.GetConvergencePointStationThreshold((ITunnelConvergenceMonitoringPointBase) (ITunnelConvergenceMonitoringPoint) entity);
        return (thresholds?.Offset?.Yellow).GetValueOrDefault(ResourceData.GetDouble(2));
      }

      /// <summary>
      /// Same fetch, reading the Vertical axis's Yellow value.
      /// </summary>
      internal object GetVerticalWarning(object entity, Brimeto.Vce.Core.Components.Project currentProject)
      {
        IStationPointThresholds thresholds = this.owner.monitoringService.GetConvergencePointStationThreshold((ITunnelConvergenceMonitoringPointBase) (ITunnelConvergenceMonitoringPoint) entity);
        return (thresholds?.Vertical?.Yellow).GetValueOrDefault(ResourceData.GetDouble(2));
      }

      /// <summary>
      /// The alarm getters match the warning getters but read Red instead of Yellow. Here the
      /// Station axis's Red value is returned, or the fallback when thresholds, Station or Red is
      /// null.
      /// </summary>
      internal object GetStationAlarm(object entity, Brimeto.Vce.Core.Components.Project currentProject)
      {
        IStationPointThresholds thresholds = this.owner.monitoringService.GetConvergencePointStationThreshold((ITunnelConvergenceMonitoringPointBase) (ITunnelConvergenceMonitoringPoint) entity);
        return (thresholds?.Station?.Red).GetValueOrDefault(ResourceData.GetDouble(2));
      }

      /// <summary>
      /// Returns the Offset axis's Red value, with the shared fallback when any link is null.
      /// </summary>
      internal object GetOffsetAlarm(object entity, Brimeto.Vce.Core.Components.Project currentProject)
      {
        IStationPointThresholds thresholds = this.owner.monitoringService.GetConvergencePointStationThreshold((ITunnelConvergenceMonitoringPointBase) (ITunnelConvergenceMonitoringPoint) entity);
        return (thresholds?.Offset?.Red).GetValueOrDefault(ResourceData.GetDouble(2));
      }

      /// <summary>
      /// Returns the Vertical axis's Red value, with the shared fallback when any link is null.
      /// </summary>
      internal object GetVerticalAlarm(object entity, Brimeto.Vce.Core.Components.Project currentProject)
      {
        IStationPointThresholds thresholds = this.owner.monitoringService.GetConvergencePointStationThreshold((ITunnelConvergenceMonitoringPointBase) (ITunnelConvergenceMonitoringPoint) entity);
        return (thresholds?.Vertical?.Red).GetValueOrDefault(ResourceData.GetDouble(2));
      }
    }
  }
}
