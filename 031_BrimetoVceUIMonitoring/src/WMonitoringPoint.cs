/*
 * Presents a monitoring point in the UI: the wrapper holds the point and exposes a type
 * description, the parent point's ID as its description and a shared 16x16 icon. Its main job is
 * building the point's property-grid rows in MyPropertyCollection. That method takes the host
 * project from the wrapped point, records the serial number and class name, then adds rows in a
 * fixed order: point ID, reference date, five displacement components, six warning and alarm
 * thresholds and the synchronization state. Each row pairs a getter lambda, and for thresholds a
 * setter delegate, with a PropertyKeys key, a category and localized texts. ValidPropertyKeys
 * lists accepted keys, while GetCommands and CanExecute feed the context menu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces;

using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
using Brimeto.Vce.Interfaces.Point;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Resources;
using Brimeto.Vce.Services.Monitoring.Interfaces;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.PropertyGrid;
using Brimeto.Vce.UI.DisplaySettings;
using Brimeto.Vce.UI.Wrapper;
using Brimeto.Vce.UI.Wrapper.PropertyDescriptors;
using PropertyDescriptorCreator = Brimeto.Vce.UI.Wrapper.PropertyDescriptors.PropertyDescriptorCreator;
using Brimeto.Vce.UI.Wrapper.TypeConverters;

using Brimeto.Properties;

namespace Brimeto.Vce.UI.Monitoring
{
    /// <summary>
    /// Implements the UIWrapper Class for <see cref="Brimeto.Vce.Data.Monitoring.MonitoringPoint"/>
    /// </summary>
    [UIWrapper(typeof(Brimeto.Vce.Data.Monitoring.MonitoringPoint))]
    [System.Runtime.InteropServices.Guid("CCAB76AC-171E-4C93-BA0B-C732B01727C0")]
    public partial class WMonitoringPoint : IUIEntityWrapper, IWrapperContextMenuSupport, ICommandControl
    {
        /// <summary> The wrapped Monitoring Point </summary>
        private IMonitoringPoint wrappedPoint;

        /// <summary>
        /// Monitoring service resolved from the host project when the wrapper is constructed; it is
        /// tied to the project of the point passed to the constructor.
        /// </summary>
        private IMonitoringService monitoringService;

        /// <summary>
        /// Static, so one bitmap is shared by every wrapper instance; each constructor call reloads
        /// it and overwrites the value all instances return from Image.
        /// </summary>
        private static IRasterBitmap icon;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="myObject"></param>
        public WMonitoringPoint(object myObject)
        {
            // A direct cast, so an argument that is not an IMonitoringPoint throws
            // InvalidCastException here, before any other field is set.
            wrappedPoint = (IMonitoringPoint)myObject;
            // The point must also implement ISnapIn for Helper.GetHostProject; otherwise this cast
            // throws.
            Project project = Helper.GetHostProject((ISnapIn)wrappedPoint);
            // Loads the embedded PNG from this wrapper's own assembly by its manifest resource
            // name; renaming or moving the resource changes the name this lookup needs.
            icon = ThemeManager.GetRasterBitmap(typeof(WMonitoringPoint).Assembly, "Brimeto.Vce.UI.Monitoring.Resources.MonitoringPoint_16x16.png", false);
            // Service resolution goes through the project found above, so the project must already
            // be able to resolve IMonitoringService when a wrapper is created.
            monitoringService = project.ResolveService<IMonitoringService>();
        }

        /// <summary>
        /// Explicit interface view of Entity that uses an 'as' cast, so it yields null instead of
        /// throwing when the wrapped point is not an ISnapIn or none is set.
        /// </summary>
        Brimeto.Vce.Interfaces.SnapIn.ISnapIn IUIEntityWrapper.Entity => Entity as Brimeto.Vce.Interfaces.SnapIn.ISnapIn;

        /// <summary>
        /// Gets wrapped entity <see cref="IMonitoringPoint"/>
        /// </summary>
        public object Entity
        {
            // Returns the point as a plain object; callers cast it back themselves.
            get { return wrappedPoint; }
            set
            {
                // The pattern match rejects null and any non-monitoring-point value, and the
                // setter then returns without error, so the previously wrapped point stays in
                // place.
                if (!(value is IMonitoringPoint monitoringPoint))
                {
                    return;
                }
                wrappedPoint = monitoringPoint;
            }
        }

        /// <summary>
        /// Gets string with the type description <see cref="StrongTypedStringTable.WMonitoringPoint_TypeDesciption"/>.
        /// </summary>
        /// <returns></returns>
        public string TypeDescription
        {
            // A fixed localized string, the same for every instance; it is also passed as the
            // class name in MyPropertyCollection.
            get { return StrongTypedStringTable.WMonitoringPoint_TypeDesciption; }
        }

        /// <summary>
        /// Gets the PointID of the parent point of the <see cref="IMonitoringPoint"/>,
        /// or an empty string when there is none.
        /// </summary>
        /// <returns></returns>
        public string Description
        {
            get
            {
                // A point with no parent falls through to the empty-string branch below, as does a
                // parent whose PointID is null, so the result is never null.
                IPoint value = wrappedPoint.ParentPoint;
                string text = value?.PointID;
                if (text == null)
                {
                    text = string.Empty;
                }
                return text;
            }
        }

        /// <summary>
        /// Gets the Image of the wrapped <see cref="Brimeto.Vce.Data.Monitoring.MonitoringPoint"/>
        /// </summary>
        /// <returns></returns>
        public IRasterBitmap Image
        {
            // Returns the static bitmap, which reflects whichever constructor call ran last.
            get { return icon; }
        }

        /// <summary>
        /// Gets a list of <see cref="Brimeto.Properties.PropertyDescriptorBase"/> representing an <see cref="Brimeto.Vce.UI.Wrapper.PropertyDescriptors"/>
        /// </summary>
        /// <returns></returns>
        public CommonPropertyGridCollection MyPropertyCollection(object myObject, CommonPropertyGridCollection commonPropertyGridCollection)
        {
            // The project is read from the point wrapped before this call, which is the one passed
            // to the constructor or assigned through Entity; every descriptor below receives this
            // project.
            Project project = Helper.GetHostProject((ISnapIn)wrappedPoint);
            // The serial number is likewise read from the point held before the reassignment on
            // the next line, through a direct cast to IUnique.
            commonPropertyGridCollection.AddEntitySerialNumber(((IUnique)wrappedPoint).SerialNumber);
            // From here on the field refers to myObject, which is the instance each
            // AddPropertyDescriptorToCollection call receives; a non-monitoring-point argument
            // throws InvalidCastException.
            wrappedPoint = (IMonitoringPoint)myObject;
            // The class-name row combines the localized type description with the IMonitoringPoint
            // interface type.
            commonPropertyGridCollection.AddClassName(TypeDescription, typeof(IMonitoringPoint));
            // Each row key is a fresh GUID joined to the editor name, such as "<new
            // guid>|TypeConverterTextBoxEdit", so the keys differ from call to call. This row's
            // getter has no null check on the entity itself: a null entity throws
            // NullReferenceException. A missing parent or PointID shows as an empty string.
            PropertyDescriptorCreator pointIdCreator = new DefaultGenericGridPropertyDescriptorCreator<TypeConverterTextBoxEdit, TypeConverterTextBoxEdit.TypeConverterTextBoxEditData>(project, null,
                new GetData((object e, Project p) => ((IMonitoringPoint)e).ParentPoint?.PointID ?? string.Empty),
                PropertyKeys.PointInformation_OriginalPointId,
                typeof(string),
                $"{Guid.NewGuid()}|{nameof(TypeConverterTextBoxEdit)}",
                StrongTypedStringTable.WMonitoringPoint_Category_Basic,
                StrongTypedStringTable.WMonitoringPoint_Properties_PointId_DisplayName,
                StrongTypedStringTable.WMonitoringPoint_Properties_PointId_Description,
                new List<Attribute>
                {
                    new ProjectContainerAttribute(project)
                });
            // The read-only point ID row is added first, ahead of the reference date and
            // displacements; rows are appended in the order of these calls.
            WrapperHelper.AddPropertyDescriptorToCollection(wrappedPoint, commonPropertyGridCollection, pointIdCreator);

            // start showing PointInformation
            PropertyDescriptorCreator referenceDateCreator = new DefaultGenericGridPropertyDescriptorCreator<TypeConverterTextBoxEdit, TypeConverterTextBoxEdit.TypeConverterTextBoxEditData>(project, null,
                new GetData(GetReferenceDateDisplacement),
                PropertyKeys.Coordinate_ReferenceDate_Displacement,
                typeof(string),
                $"{Guid.NewGuid()}|{nameof(TypeConverterTextBoxEdit)}",
                StrongTypedStringTable.WMonitoringPoint_Category_Basic,
                StrongTypedStringTable.WMonitoringPoint_Properties_ReferenceDate_DisplayName,
                StrongTypedStringTable.WMonitoringPoint_Properties_ReferenceDate_Description,
                new List<Attribute>
                {
                    new DefaultValueAttribute(default(DateTime)),
                    new ProjectContainerAttribute(project),
                    new TypeConverterAttribute(typeof(DateTimeConverter))
                });
            // The reference date row reads its value through GetReferenceDateDisplacement and
            // carries a DateTimeConverter, with default(DateTime) as its declared default value.
            WrapperHelper.AddPropertyDescriptorToCollection(wrappedPoint, commonPropertyGridCollection, referenceDateCreator);


            // A getter such as this one uses a null-conditional chain: a null entity or a missing
            // Displacement yields 0.0. A point with no displacement data therefore shows zero
            // rather than an empty cell. LinearValueConverter formats the number.
            PropertyDescriptorCreator displacement2DCreator = new DefaultGenericGridPropertyDescriptorCreator<TypeConverterTextBoxEdit, TypeConverterTextBoxEdit.TypeConverterTextBoxEditData>(project, null,
                new GetData((e, p) => (((IMonitoringPoint)e)?.Displacement?.Delta2D) ?? default(double)),
                PropertyKeys.Coordinate_2D_Displacement,
                typeof(string),
                $"{Guid.NewGuid()}|{nameof(TypeConverterTextBoxEdit)}",
                StrongTypedStringTable.WMonitoringPoint_Category_Displacement,
                StrongTypedStringTable.WMonitoringPoint_Properties_Displacement_2D_DisplayName,
                StrongTypedStringTable.WMonitoringPoint_Properties_Displacement_2D_Description,
                new List<Attribute>
                {
                    new ProjectContainerAttribute(project),
                    new TypeConverterAttribute(typeof(LinearValueConverter))
                });
            // The 2D and 3D displacement rows share the displacement category with the easting,
            // northing and elevation rows added next.
            WrapperHelper.AddPropertyDescriptorToCollection(wrappedPoint, commonPropertyGridCollection, displacement2DCreator);

            PropertyDescriptorCreator displacement3DCreator = new DefaultGenericGridPropertyDescriptorCreator<TypeConverterTextBoxEdit, TypeConverterTextBoxEdit.TypeConverterTextBoxEditData>(project, null,
                new GetData((e, p) => (((IMonitoringPoint)e)?.Displacement?.Delta3D) ?? default(double)),
                PropertyKeys.Coordinate_3D_Displacement,
                typeof(string),
                $"{Guid.NewGuid()}|{nameof(TypeConverterTextBoxEdit)}",
                StrongTypedStringTable.WMonitoringPoint_Category_Displacement,
                StrongTypedStringTable.WMonitoringPoint_Properties_Displacement_3D_DisplayName,
                StrongTypedStringTable.WMonitoringPoint_Properties_Displacement_3D_Description,
                new List<Attribute>
                {
                    new ProjectContainerAttribute(project),
                    new TypeConverterAttribute(typeof(LinearValueConverter))
                });
            WrapperHelper.AddPropertyDescriptorToCollection(wrappedPoint, commonPropertyGridCollection, displacement3DCreator);

            // The easting component reads DeltaEasting with the same fallback to 0.0 when any link
            // in the chain is null.
            PropertyDescriptorCreator eastingDisplacementCreator = new DefaultGenericGridPropertyDescriptorCreator<TypeConverterTextBoxEdit, TypeConverterTextBoxEdit.TypeConverterTextBoxEditData>(project, null,
                new GetData((e, p) => (((IMonitoringPoint)e)?.Displacement?.DeltaEasting) ?? default(double)),
                PropertyKeys.Coordinate_Easting_Displacement,
                typeof(string),
                $"{Guid.NewGuid()}|{nameof(TypeConverterTextBoxEdit)}",
                StrongTypedStringTable.WMonitoringPoint_Category_Displacement,
                StrongTypedStringTable.WMonitoringPoint_Properties_Displacement_Easting_DisplayName,
                StrongTypedStringTable.WMonitoringPoint_Properties_Displacement_Easting_Description,
                new List<Attribute>
                {
                    new ProjectContainerAttribute(project),
                    new TypeConverterAttribute(typeof(LinearValueConverter))
                });
            WrapperHelper.AddPropertyDescriptorToCollection(wrappedPoint, commonPropertyGridCollection, eastingDisplacementCreator);

            // The northing component reads DeltaNorthing, again falling back to 0.0 on a null
            // entity or displacement.
            PropertyDescriptorCreator northingDisplacementCreator = new DefaultGenericGridPropertyDescriptorCreator<TypeConverterTextBoxEdit, TypeConverterTextBoxEdit.TypeConverterTextBoxEditData>(project, null,
                new GetData((e, p) => (((IMonitoringPoint)e)?.Displacement?.DeltaNorthing) ?? default(double)),
                PropertyKeys.Coordinate_Northing_Displacement,
                typeof(string),
                $"{Guid.NewGuid()}|{nameof(TypeConverterTextBoxEdit)}",
                StrongTypedStringTable.WMonitoringPoint_Category_Displacement,
                StrongTypedStringTable.WMonitoringPoint_Properties_Displacement_Northing_DisplayName,
                StrongTypedStringTable.WMonitoringPoint_Properties_Displacement_Northing_Description,
                new List<Attribute>
                {
                    new ProjectContainerAttribute(project),
                    new TypeConverterAttribute(typeof(LinearValueConverter))
                });
            WrapperHelper.AddPropertyDescriptorToCollection(wrappedPoint, commonPropertyGridCollection, northingDisplacementCreator);


            // The elevation component, the last displacement row, reads DeltaElevation with the
            // same null handling.
            PropertyDescriptorCreator elevationDisplacementCreator = new DefaultGenericGridPropertyDescriptorCreator<TypeConverterTextBoxEdit, TypeConverterTextBoxEdit.TypeConverterTextBoxEditData>(project, null,
                new GetData((e, p) => (((IMonitoringPoint)e)?.Displacement?.DeltaElevation) ?? default(double)),
                PropertyKeys.Coordinate_Elevation_Displacement,
                typeof(string),
                $"{Guid.NewGuid()}|{nameof(TypeConverterTextBoxEdit)}",
                StrongTypedStringTable.WMonitoringPoint_Category_Displacement,
                StrongTypedStringTable.WMonitoringPoint_Properties_Displacement_Elevation_DisplayName,
                StrongTypedStringTable.WMonitoringPoint_Properties_Displacement_Elevation_Description,
                new List<Attribute>
                {
                    new ProjectContainerAttribute(project),
                    new TypeConverterAttribute(typeof(LinearValueConverter))
                });
            WrapperHelper.AddPropertyDescriptorToCollection(wrappedPoint, commonPropertyGridCollection, elevationDisplacementCreator);

            // thresholds
            PropertyDescriptorBase.SetData warning2DSetData = new PropertyDescriptorBase.SetData(SetWarning2DData);

            // Unlike the rows above, threshold rows pass a setter delegate in place of null. The
            // getter reads the Yellow level of the 2D threshold and falls back to 0.0 when
            // Thresholds or _2D is missing. NumberRangeAttribute bounds the value between 0 and
            // double.MaxValue.
            PropertyDescriptorCreator warning2DCreator = new DefaultGenericGridPropertyDescriptorCreator<TypeConverterTextBoxEdit, TypeConverterTextBoxEdit.TypeConverterTextBoxEditData>(project, warning2DSetData,
                new GetData((e, p) => (((IMonitoringPoint)e)?.Thresholds?._2D?.Yellow) ?? default(double)),
                PropertyKeys.Coordinate_Threshold_Warning_2D,
                typeof(string),
                $"{Guid.NewGuid()}|{nameof(TypeConverterTextBoxEdit)}",
                StrongTypedStringTable.WMonitoringPoint_Category_Thresholds_Warning,
                StrongTypedStringTable.WMonitoringPoint_Category_Thresholds_Warning_2D_DisplayName,
                StrongTypedStringTable.WMonitoringPoint_Category_Thresholds_Warninig_2D_Description,
                new List<Attribute>
                {
                    new ProjectContainerAttribute(project),
                    new NumberRangeAttribute(0, double.MaxValue, true),
                    new TypeConverterAttribute(typeof(LinearValueConverter))
                });
            WrapperHelper.AddPropertyDescriptorToCollection(wrappedPoint, commonPropertyGridCollection, warning2DCreator);

            // The 3D warning threshold follows the same pattern, reading _3D.Yellow and writing
            // through SetWarning3DData.
            PropertyDescriptorBase.SetData warning3DSetData = new PropertyDescriptorBase.SetData(SetWarning3DData);
            PropertyDescriptorCreator warning3DCreator = new DefaultGenericGridPropertyDescriptorCreator<TypeConverterTextBoxEdit, TypeConverterTextBoxEdit.TypeConverterTextBoxEditData>(project, warning3DSetData,
                new GetData((e, p) => (((IMonitoringPoint)e)?.Thresholds?._3D?.Yellow) ?? default(double)),
                PropertyKeys.Coordinate_Threshold_Warning_3D,
                typeof(string),
                $"{Guid.NewGuid()}|{nameof(TypeConverterTextBoxEdit)}",
                StrongTypedStringTable.WMonitoringPoint_Category_Thresholds_Warning,
                StrongTypedStringTable.WMonitoringPoint_Category_Thresholds_Warning_3D_DisplayName,
                StrongTypedStringTable.WMonitoringPoint_Category_Thresholds_Warning_3D_Description,
                new List<Attribute>
                {
                    new ProjectContainerAttribute(project),
                    new NumberRangeAttribute(0, double.MaxValue, true),
                    new TypeConverterAttribute(typeof(LinearValueConverter))
                });
            WrapperHelper.AddPropertyDescriptorToCollection(wrappedPoint, commonPropertyGridCollection, warning3DCreator);

            // The elevation warning threshold reads Elevation.Yellow and is written through
            // SetWarningElevationData. It is the third and last row in the warning category.
            PropertyDescriptorBase.SetData warningElevationSetData = new PropertyDescriptorBase.SetData(SetWarningElevationData);
            PropertyDescriptorCreator warningElevationCreator = new DefaultGenericGridPropertyDescriptorCreator<TypeConverterTextBoxEdit, TypeConverterTextBoxEdit.TypeConverterTextBoxEditData>(project, warningElevationSetData,
                new GetData((e, p) => (((IMonitoringPoint)e)?.Thresholds?.Elevation?.Yellow) ?? default(double)),
                PropertyKeys.Coordinate_Threshold_Warning_Elevation,
                typeof(string),
                $"{Guid.NewGuid()}|{nameof(TypeConverterTextBoxEdit)}",
                StrongTypedStringTable.WMonitoringPoint_Category_Thresholds_Warning,
                StrongTypedStringTable.WMonitoringPoint_Category_Thresholds_Warning_Elevation_DisplayName,
                StrongTypedStringTable.WMonitoringPoint_Category_Thresholds_Warning_Elevation_Description,
                new List<Attribute>
                {
                    new ProjectContainerAttribute(project),
                    new NumberRangeAttribute(0, double.MaxValue, true),
                    new TypeConverterAttribute(typeof(LinearValueConverter))
                });
            WrapperHelper.AddPropertyDescriptorToCollection(wrappedPoint, commonPropertyGridCollection, warningElevationCreator);

            // Alarm rows read the Red level in place of Yellow and use the alarm category. The 2D
            // alarm is written through SetAlarm2DData.
            PropertyDescriptorBase.SetData alarm2DSetData = new PropertyDescriptorBase.SetData(SetAlarm2DData);
            PropertyDescriptorCreator alarm2DCreator = new DefaultGenericGridPropertyDescriptorCreator<TypeConverterTextBoxEdit, TypeConverterTextBoxEdit.TypeConverterTextBoxEditData>(project, alarm2DSetData,
                new GetData((e, p) => (((IMonitoringPoint)e)?.Thresholds?._2D?.Red) ?? default(double)),
                PropertyKeys.Coordinate_Threshold_Alarm_2D,
                typeof(string),
                $"{Guid.NewGuid()}|{nameof(TypeConverterTextBoxEdit)}",
                StrongTypedStringTable.WMonitoringPoint_Category_Thresholds_Alarm,
                StrongTypedStringTable.WMonitoringPoint_Category_Thresholds_Alarm_2D_DisplayName,
                StrongTypedStringTable.WMonitoringPoint_Category_Thresholds_Alarm_2D_Description,
                new List<Attribute>
                {
                    new ProjectContainerAttribute(project),
                    new NumberRangeAttribute(0, double.MaxValue, true),
                    new TypeConverterAttribute(typeof(LinearValueConverter))
                });
            WrapperHelper.AddPropertyDescriptorToCollection(wrappedPoint, commonPropertyGridCollection, alarm2DCreator);

            // The 3D alarm threshold reads _3D.Red with a 0.0 fallback and is written through
            // SetAlarm3DData.
            PropertyDescriptorBase.SetData alarm3DSetData = new PropertyDescriptorBase.SetData(SetAlarm3DData);
            PropertyDescriptorCreator alarm3DCreator = new DefaultGenericGridPropertyDescriptorCreator<TypeConverterTextBoxEdit, TypeConverterTextBoxEdit.TypeConverterTextBoxEditData>(project, alarm3DSetData,
                new GetData((e, p) => (((IMonitoringPoint)e)?.Thresholds?._3D?.Red) ?? default(double)),
                PropertyKeys.Coordinate_Threshold_Alarm_3D,
                typeof(string),
                $"{Guid.NewGuid()}|{nameof(TypeConverterTextBoxEdit)}",
                StrongTypedStringTable.WMonitoringPoint_Category_Thresholds_Alarm,
                StrongTypedStringTable.WMonitoringPoint_Category_Thresholds_Alarm_3D_DisplayName,
                StrongTypedStringTable.WMonitoringPoint_Category_Thresholds_Alarm_3D_Description,
                new List<Attribute>
                {
                    new ProjectContainerAttribute(project),
                    new NumberRangeAttribute(0, double.MaxValue, true),
                    new TypeConverterAttribute(typeof(LinearValueConverter))
                });
            WrapperHelper.AddPropertyDescriptorToCollection(wrappedPoint, commonPropertyGridCollection, alarm3DCreator);

            // The elevation alarm threshold reads Elevation.Red and is written through
            // SetAlarmElevationData, closing the six threshold rows.
            PropertyDescriptorBase.SetData alarmElevationSetData = new PropertyDescriptorBase.SetData(SetAlarmElevationData);
            PropertyDescriptorCreator alarmElevationCreator = new DefaultGenericGridPropertyDescriptorCreator<TypeConverterTextBoxEdit, TypeConverterTextBoxEdit.TypeConverterTextBoxEditData>(project, alarmElevationSetData,
                new GetData((e, p) => (((IMonitoringPoint)e)?.Thresholds?.Elevation?.Red) ?? default(double)),
                PropertyKeys.Coordinate_Threshold_Alarm_Elevation,
                typeof(string),
                $"{Guid.NewGuid()}|{nameof(TypeConverterTextBoxEdit)}",
                StrongTypedStringTable.WMonitoringPoint_Category_Thresholds_Alarm,
                StrongTypedStringTable.WMonitoringPoint_Category_Thresholds_Alarm_Elevation_DisplayName,
                StrongTypedStringTable.WMonitoringPoint_Category_Thresholds_Alarm_Elevation_Description,
                new List<Attribute>
                {
                    new ProjectContainerAttribute(project),
                    new NumberRangeAttribute(0, double.MaxValue, true),
                    new TypeConverterAttribute(typeof(LinearValueConverter))
                });
            WrapperHelper.AddPropertyDescriptorToCollection(wrappedPoint, commonPropertyGridCollection, alarmElevationCreator);

            // end showing PointInformation

            PropertyDescriptorCreator syncStatusCreator = new DefaultGenericGridPropertyDescriptorCreator<TypeConverterTextBoxEdit, TypeConverterTextBoxEdit.TypeConverterTextBoxEditData>(project, null,
                new GetData((e, p) => ((IMonitoringPoint)e).IsSync ? StrongTypedStringTable.WMonitoringPoint_Properties_IsSync_Synced : StrongTypedStringTable.WMonitoringPoint_Properties_IsSync_PendingChanges),
                PropertyKeys.SynchronizationStatus,
                typeof(string),
                $"{Guid.NewGuid()}|{nameof(TypeConverterTextBoxEdit)}",
                StrongTypedStringTable.WMonitoringPoint_Category_Basic,
                StrongTypedStringTable.WMonitoringPoint_Properties_IsSync_DisplayName,
                StrongTypedStringTable.WMonitoringPoint_Properties_IsSync_Description,
                new List<Attribute>
                {
                    new ProjectContainerAttribute(project)
                });
            // The synchronization row shows one of two localized texts depending on IsSync,
            // "synced" or "pending changes". Its getter, like the point ID getter, dereferences
            // the entity without a null check.
            WrapperHelper.AddPropertyDescriptorToCollection(wrappedPoint, commonPropertyGridCollection, syncStatusCreator);

            // The caller's collection is filled in place and returned, so the caller and the
            // return value refer to the same object.
            return commonPropertyGridCollection;
        }

        /// <summary>
        /// Gets the list of valid <see cref="PropertyKeys"/>
        /// </summary>
        /// <returns></returns>
        public List<Guid> ValidPropertyKeys()
        {
            // A new list of 18 keys is built on every call, so callers may modify the result
            // without affecting later calls.
            return new List<Guid>
            {
                PropertyKeys.Coordinate_ReferenceDate_Displacement,
                PropertyKeys.PointInformation_OriginalPointId,
                PropertyKeys.Coordinate_Northing_Displacement,
                PropertyKeys.Coordinate_Easting_Displacement,
                PropertyKeys.Coordinate_Elevation_Displacement,
                PropertyKeys.Coordinate_2D_Displacement,
                PropertyKeys.Coordinate_3D_Displacement,
                PropertyKeys.SynchronizationStatus,
                PropertyKeys.Coordinate_Threshold_Warning_2D,
                PropertyKeys.Coordinate_Threshold_Warning_Elevation,
                PropertyKeys.Coordinate_Threshold_Warning_3D,
                PropertyKeys.Coordinate_Threshold_Warning_Northing,
                PropertyKeys.Coordinate_Threshold_Warning_Easting,
                PropertyKeys.Coordinate_Threshold_Alarm_2D,
                PropertyKeys.Coordinate_Threshold_Alarm_Elevation,
                PropertyKeys.Coordinate_Threshold_Alarm_3D,
                PropertyKeys.Coordinate_Threshold_Alarm_Northing,
                PropertyKeys.Coordinate_Threshold_Alarm_Easting
            };
        }

        /// <summary>
        /// Gets the commands that could be executed on the contextMenu.
        /// </summary>
        /// <param name="entities"></param>
        /// <returns></returns>
        public string[] GetCommands(ICollectionOfEntities entities)
        {
            // The same four command keys are returned in this order for any selection; the
            // entities argument is not read.
            string[] array = new string[4];
            array[0] = SourceCodeProperties.cKeyPlotMonitoringPoint;
            array[1] = SourceCodeProperties.cKeyShowMonitoringPointData;
            array[2] = SourceCodeProperties.cKeyViewMonitoringPointReport;
            array[3] = SourceCodeProperties.cKeyViewMonitoringPointTimeSeriesChart;
            return array;
        }

        /// <summary>
        /// Indicates weather the command can be executed or not.
        /// </summary>
        /// <param name="cmdKey"></param>
        /// <returns></returns>
        public bool CanExecute(string cmdKey)
        {
            // The key is lowercased before the comparison, and only an exact match with the stored
            // constant is refused; every other key returns true. A null key throws
            // NullReferenceException from ToLower.
            return cmdKey.ToLower() != SourceCodeProperties.cKeyShowLinearFeatureTypeGraphicDetails;
        }
    }
}
