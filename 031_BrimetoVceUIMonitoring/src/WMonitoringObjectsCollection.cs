using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Brimeto.Properties;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Data.Monitoring.Interfaces;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.Controls;


namespace Brimeto.Vce.UI.Monitoring
{
    /// <summary>
    /// The UI wrapper for a MonitoringObjectsCollection.
    /// </summary>
    [UIWrapperAttribute(typeof(MonitoringObjectsCollection))]
    [Guid("07C3E98B-C414-421C-A51A-E6C77A132913")]
    public class WMonitoringObjectsCollection :
        IWrapperContextMenuSupport, ICommandControl, IUIEntityWrapper
    {
        // Private cache variables
        private static IRasterBitmap _Image;
        private IMonitoringObjectsCollection _MonitoringObjectsCollection = null;

        #region Constructor

        /// <summary>
        /// Creates a WMonitoringObjectsCollection
        /// </summary>
        /// <param name="myObject">MonitoringObjectsCollection object</param>
        public WMonitoringObjectsCollection(object myObject)
        {
            _MonitoringObjectsCollection = (IMonitoringObjectsCollection)myObject;
            _Image = ThemeManager.GetRasterBitmap(typeof(WMonitoringObjectsCollection).Assembly,
                                                  "monitoring_object_collection16x16.png", false);
        }

        #endregion Constructor

        Brimeto.Vce.Interfaces.SnapIn.ISnapIn IUIEntityWrapper.Entity => Entity as Brimeto.Vce.Interfaces.SnapIn.ISnapIn;

        /// <summary>
        /// This wrapper is designed for a MonitoringObjectsCollection. This method allows us to set the entity for
        /// this wrapper. Values that are not an IMonitoringObjectsCollection are ignored.
        /// </summary>
        public object Entity { 
            get { return _MonitoringObjectsCollection; } 
            set { 
                    IMonitoringObjectsCollection monitoringObjectCollection = value as IMonitoringObjectsCollection;
                    
                    if (monitoringObjectCollection != null)
                    {
                        _MonitoringObjectsCollection = monitoringObjectCollection;
                    }
                }
        }
         
        #region IUIEntityWrapper interface implementations -- Type, Descriptions, Image

        /// <summary>
        /// Property describing type to be shown in user interface, normally the entity name in English
        /// </summary>
        public string TypeDescription { get { return StrongTypedStringTable.WMonitoringObjectsCollection_TypeDescription; } }

        /// <summary>
        /// Property describing entity to be shown in user interface, normally entity name and description in English
        /// </summary>
        public string Description { get { return StrongTypedStringTable.WMonitoringObjectsCollection_Description; } }

        /// <summary>
        /// Returns a 16 X 16 image of type IRasterBitmap
        /// </summary>
        public IRasterBitmap Image { get { return WMonitoringObjectsCollection._Image; } }
        public CommonPropertyGridCollection MyPropertyCollection(object myObject, CommonPropertyGridCollection commonPropertyGridCollection)
        {
            commonPropertyGridCollection.AddClassName(TypeDescription, typeof(IMonitoringObjectsCollection));
            _MonitoringObjectsCollection = (IMonitoringObjectsCollection)myObject;
            commonPropertyGridCollection.AddEntitySerialNumber(((IUnique)_MonitoringObjectsCollection).SerialNumber);
            return commonPropertyGridCollection;
        }
        public List<Guid> ValidPropertyKeys()
        {
            return new List<Guid>();
        }
        #endregion IUIEntityWrapper interface implementations

        public string[] GetCommands(ICollectionOfEntities entities)
        {
            string[] list = new string[1];
            list[0] = "Build Hierarchy";
            return list;
        }

        public bool CanExecute(string cmdKey)
        {
            return (cmdKey.ToLower() != "label");
        }
    }
}
