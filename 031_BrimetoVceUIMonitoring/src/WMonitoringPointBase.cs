namespace Brimeto.Vce.UI.Monitoring
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;
    using Brimeto.Properties;
    using Brimeto.Sdk.UserInterfaces;
    using Brimeto.Vce.Core.Components;
    using Brimeto.Vce.Interfaces.Client;
    using Brimeto.Vce.Interfaces.Monitoring.MonitoringPoint;
    using Brimeto.Vce.UI.Controls;
    using Brimeto.Vce.UI.Wrapper;
    using Brimeto.Vce.UI.Wrapper.PropertyDescriptors;
    using PropertyDescriptorCreator = Brimeto.Vce.UI.Wrapper.PropertyDescriptors.PropertyDescriptorCreator;
    using Brimeto.Vce.UI.Wrapper.TypeConverters;
    using Brimeto.Vce.UI.Controls.PropertyGrid;
    using Brimeto.Vce.Interfaces.SnapIn;
    using Brimeto.Sdk.Interfaces.UI;
    using Brimeto.Sdk.Core;
    using Brimeto.Vce.Data.Monitoring;

    #region Using Directives

    #endregion

    /// <summary>This class is the wrapper for IMonitoringPointBase.</summary>
    [Guid("D0DC5715-D021-439F-8134-C7446C1DFC64"), UIWrapper(typeof(MonitoringPointBase))]
    public class WMonitoringPointBase : IUIEntityWrapper, IWrapperContextMenuSupport, ICommandControl
    {
        /// <summary>
        /// The _my entity.
        /// </summary>
        private IMonitoringPointBase myMonitoringPointBase;

        /// <summary>
        /// The _my image.
        /// </summary>
        private static IRasterBitmap myImage;

        #region "Constructor"
        /// <summary>Default constructor of data wrapper.</summary>
        /// <param name="myObject">The IMonitoringPointBase.</param>
        public WMonitoringPointBase(object myObject)
        {
            this.myMonitoringPointBase = (IMonitoringPointBase)myObject;
            myImage = ThemeManager.GetRasterBitmap(typeof(WMonitoringPoint).Assembly, "Brimeto.Vce.UI.Icons.16.MonitoringController.Normal.bmp", false);
        }
        #endregion

        #region "Interface IUIEntityWrapper implementation"
        Brimeto.Vce.Interfaces.SnapIn.ISnapIn IUIEntityWrapper.Entity => Entity as Brimeto.Vce.Interfaces.SnapIn.ISnapIn;

        /// <summary>
        /// Gets or sets the entity in wrapper.
        /// </summary>
        public object Entity
        {
            get
            {
                return this.myMonitoringPointBase;
            }

            set
            {
                if (value is IMonitoringPointBase piupWrapper)
                {
                    this.myMonitoringPointBase = piupWrapper;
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
                return StrongTypedStringTable.WMonitoringPointBase_TypeDesciption;
            }
        }

        /// <summary>
        /// Gets the main displayed Description in catalog.
        /// </summary>
        public string Description
        {
            get
            {
                return (this.myMonitoringPointBase?.PointId ?? string.Empty) + " (" + this.TypeDescription + ")";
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
            commonPropertyGridCollection.AddClassName(this.TypeDescription, typeof(IMonitoringPointBase));
            commonPropertyGridCollection.AddEntitySerialNumber(((IUnique)this.myMonitoringPointBase).SerialNumber);

            Project hostProject = Brimeto.Vce.Core.Helper.GetHostProject((ISnapIn)this.myMonitoringPointBase);

            this.myMonitoringPointBase = (IMonitoringPointBase)myObject;

            PropertyDescriptorCreator createrCoordinateDifference = new DefaultGenericGridPropertyDescriptorCreator<
                                                                                TypeConverterTextBoxEdit,
                                                                                TypeConverterTextBoxEdit.TypeConverterTextBoxEditData>(
                hostProject,
                null,
                (e, p) => ((IMonitoringPointBase)e).PointId,
                PropertyKeys.PointInformation_OriginalPointId,
                typeof(string),
                "PropertyBagContainer::{" + Guid.NewGuid() + "}:0",
                StrongTypedStringTable.WMonitoringPointBase_Category_Basic,
                StrongTypedStringTable.WMonitoringPointBase_Properties_PointId_DisplayName,
                StrongTypedStringTable.WMonitoringPointBase_Properties_PointId_Description,
                new List<Attribute> { new ProjectContainerAttribute(hostProject) });

            WrapperHelper.AddPropertyDescriptorToCollection(this.myMonitoringPointBase, commonPropertyGridCollection, createrCoordinateDifference);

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
            return new List<Guid>
            {
                PropertyKeys.Coordinate_ReferenceDate_Displacement,
                PropertyKeys.PointInformation_OriginalPointId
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
            var cmds = new string[4];
            cmds[0] = "Edit.Properties";
            cmds[1] = "Edit.Delete";
            cmds[3] = "Sync.SyncDataPoint";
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
            return cmdKey.ToLower() == "sync.syncdatapoint" ? false : true;
        }
        #endregion
    }
}
