/*
 * Wraps a monitoring-points collection so the catalog, property grid and command system can show
 * it with a name, an icon, two read-only counts and one sync command. The constructor stores the
 * wrapped collection, and the Entity setter can later swap it. MyPropertyCollection reads the
 * serial number and hosting project from the collection currently held, then switches to the
 * object it is passed and registers two count descriptors against it. ValidPropertyKeys returns
 * the same two property keys those descriptors use. GetCommands and CanExecute answer for the
 * single command this wrapper offers.
 */
namespace Brimeto.Vce.UI.Monitoring
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using Brimeto.Properties;
    using Brimeto.Sdk.UserInterfaces;
    using Brimeto.Vce.Core.Components;
    using Brimeto.Vce.Data.Monitoring;
    using Brimeto.Vce.Data.Monitoring.Interfaces;
    using Brimeto.Vce.Interfaces.Client;
    using Brimeto.Vce.Interfaces.SnapIn;
    using Brimeto.Vce.UI.Controls;
    using Brimeto.Vce.UI.Wrapper;
    using Brimeto.Vce.UI.Wrapper.PropertyDescriptors;
    using PropertyDescriptorCreator = Brimeto.Vce.UI.Wrapper.PropertyDescriptors.PropertyDescriptorCreator;
    using Brimeto.Sdk.Interfaces.UI;
    using Brimeto.Vce.UI.Controls.PropertyGrid;
    using Brimeto.Vce.UI.Wrapper.TypeConverters;
    using System.Linq;

    #region Using Directives

    #endregion

    /// <summary>This class is the wrapper for IMonitoringPointsCollection.</summary>
    [Guid("E7AA5C00-9485-49E6-8563-AC9EEDE0FA90"), UIWrapper(typeof(MonitoringPointsCollection))]
    public class WMonitoringPointsCollection : IWrapperContextMenuSupport, ICommandControl, IUIEntityWrapper
    {
        /// <summary>
        /// The _my entity.
        /// </summary>
        private IMonitoringPointsCollection myMonitoringPointsCollection;
        /// <summary>
        /// The _my image.
        /// </summary>
        private static IRasterBitmap myImage;

        #region "Constructor"
        /// <summary>Default constructor of data wrapper.</summary>
        /// <param name="myObject">The IMonitoringPointsCollection.</param>
        public WMonitoringPointsCollection(object myObject)
        {
            // A direct cast, so an argument that does not implement IMonitoringPointsCollection
            // throws InvalidCastException here rather than leaving the wrapper empty.
            this.myMonitoringPointsCollection = (IMonitoringPointsCollection)myObject;
            // The icon field is static, so every construction reloads it and all instances share
            // the most recently loaded bitmap.
            myImage = ThemeManager.GetRasterBitmap(typeof(WMonitoringPointsCollection).Assembly, "Brimeto.Vce.UI.Icons.16.MonitoringController.Normal.bmp", false);
        }
        #endregion

        #region "Interface IUIEntityWrapper implementation"
        /// <summary>
        /// Uses an `as` cast, so this explicit member yields null when the wrapped collection does
        /// not also implement ISnapIn.
        /// </summary>
        Brimeto.Vce.Interfaces.SnapIn.ISnapIn IUIEntityWrapper.Entity => Entity as Brimeto.Vce.Interfaces.SnapIn.ISnapIn;

        /// <summary>
        /// Gets or sets the entity in wrapper.
        /// </summary>
        public object Entity
        {
            get
            {
                return this.myMonitoringPointsCollection;
            }

            set
            {
                // A pattern match rather than a cast: null or an object of any other type is
                // ignored and the previous collection is kept.
                if (value is IMonitoringPointsCollection piupWrapper)
                {
                    this.myMonitoringPointsCollection = piupWrapper;
                }
            }
        }

        /// <summary>
        /// Gets the type name displayed in catalog.
        /// </summary>
        public string TypeDescription
        {
            get
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Gets the main displayed Description in catalog.
        /// </summary>
        public string Description
        {
            get
            {
                // The catalog caption is a fixed resource string and does not depend on the
                // wrapped collection's contents.
                return StrongTypedStringTable.WMonitoringPointsCollection_Description;
            }
        }

        /// <summary>
        /// Gets the image displayed in catalog.
        /// </summary>
        public IRasterBitmap Image
        {
            get
            {
                return myImage;
            }
        }
        #endregion

        #region "Interface IWrapperContextMenuSupport implementation"
        /// <summary>
        /// The my property collection.
        /// </summary>
        /// <param name="myObject">
        /// The my object.
        /// </param>
        /// <param name="commonPropertyGridCollection">
        /// The common property grid collection.
        /// </param>
        /// <returns>
        /// My property collection.
        /// </returns>
        public CommonPropertyGridCollection MyPropertyCollection(object myObject, CommonPropertyGridCollection commonPropertyGridCollection)
        {
            // Passes an empty type description as the class name, paired with the interface type.
            commonPropertyGridCollection.AddClassName(this.TypeDescription, typeof(IMonitoringPointsCollection));
            commonPropertyGridCollection.AddEntitySerialNumber(((IUnique)this.myMonitoringPointsCollection).SerialNumber);

            // The serial number above and the hosting project here come from the collection held
            // before this call, because the field is only replaced on the next line.
            Project hostProject = ((IProjectSite)this.myMonitoringPointsCollection).HostingProject as Project;

            // From here on, the wrapper holds myObject, and both descriptors are added against it.
            this.myMonitoringPointsCollection = (IMonitoringPointsCollection)myObject;

            // The value delegate computes the total number of monitoring points from the entity it
            // is given. The container key embeds a fresh GUID on every call, and the ":1" suffix
            // keeps it distinct from the second descriptor's ":2".
            PropertyDescriptorCreator createrCoordinateDifference = new DefaultGenericGridPropertyDescriptorCreator<
                                                                                    TypeConverterTextBoxEdit,
                                                                                    TypeConverterTextBoxEdit.TypeConverterTextBoxEditData>(
                                                                                    hostProject,
                                                                                    null,
                                                                                    (e, p) => ((IMonitoringPointsCollection)e).MonitoringPoints.Count(),
                                                                                    PropertyKeys.PointInformation_NumberOfPoints,
                                                                                     typeof(int),
                                                                                     "PropertyBagContainer::{" + Guid.NewGuid() + "}:1",
                                                                                     StrongTypedStringTable.WMonitoringPointsCollection_Category_Basic,
                                                                                     StrongTypedStringTable.WMonitoringPointsCollection_Properties_PointsNumber_DisplayName,
                                                                                     StrongTypedStringTable.WMonitoringPointsCollection_Properties_PointsNumber_Description,
                                                                                     new List<Attribute> { new ProjectContainerAttribute(hostProject) });

            // The first descriptor is registered before the second one is built, so the total
            // count is added to the collection ahead of the not-synced count.
            WrapperHelper.AddPropertyDescriptorToCollection(this.myMonitoringPointsCollection, commonPropertyGridCollection, createrCoordinateDifference);

            // Counts only the points whose IsSync flag is false. For example, five points with two
            // synced give 3.
            PropertyDescriptorCreator createrCoordinateDifference1 = new DefaultGenericGridPropertyDescriptorCreator<
                                                                                    TypeConverterTextBoxEdit,
                                                                                    TypeConverterTextBoxEdit.TypeConverterTextBoxEditData>(
                                                                                    hostProject,
                                                                                    null,
                                                                                    (e, p) => ((IMonitoringPointsCollection)e).MonitoringPoints.Count(d => !d.IsSync),
                                                                                    PropertyKeys.PointInformation_NumberOfNotSyncedPoints,
                                                                                     typeof(int),
                                                                                     "PropertyBagContainer::{" + Guid.NewGuid() + "}:2",
                                                                                     StrongTypedStringTable.WMonitoringPointsCollection_Category_Basic,
                                                                                     StrongTypedStringTable.WMonitoringPointsCollection_Properties_NotSyncedPointsNumber_DisplayName,
                                                                                     StrongTypedStringTable.WMonitoringPointsCollection_Properties_NotSyncedPointsNumber_Description,
                                                                                     new List<Attribute> { new ProjectContainerAttribute(hostProject) });

            // Both descriptors share the same category and project attribute, so the grid groups
            // the two counts together.
            WrapperHelper.AddPropertyDescriptorToCollection(this.myMonitoringPointsCollection, commonPropertyGridCollection, createrCoordinateDifference1);

            return commonPropertyGridCollection;
        }

        /// <summary>
        /// The valid property keys.
        /// </summary>
        /// <returns>
        /// An enumerable of <see cref="Guid"/> instances.
        /// </returns>
        public List<Guid> ValidPropertyKeys()
        {
            // Lists exactly the two keys used by the descriptors above, NumberOfPoints and
            // NumberOfNotSyncedPoints.
            return new List<Guid>
                       {
                           PropertyKeys.PointInformation_NumberOfPoints,
                           PropertyKeys.PointInformation_NumberOfNotSyncedPoints
                       };
        }
        #endregion

        #region "Interface ICommandControl implementation"
        /// <summary>
        /// The get commands.
        /// </summary>
        /// <param name="entities">
        /// The entities.
        /// </param>
        /// <returns>
        /// The <see cref="string[]"/>.
        /// </returns>
        public string[] GetCommands(ICollectionOfEntities entities)
        {
            // The array is sized to hold exactly one command key.
            var cmds = new string[1];
            cmds[0] = "Sync.SyncMonitoringController";
            return cmds;
        }

        /// <summary>
        /// The can execute.
        /// </summary>
        /// <param name="cmdKey">
        /// The cmd key.
        /// </param>
        /// <returns>
        /// <c>true</c> if can execute is true; else <c>false</c>.
        /// </returns>
        public bool CanExecute(string cmdKey)
        {
            // Lower-casing makes the match case-insensitive. The sync command key is the only one
            // that returns false, and any other key returns true. A null key throws
            // NullReferenceException.
            return cmdKey.ToLower() == "sync.syncmonitoringcontroller" ? false : true;
        }
        #endregion
    }
}
