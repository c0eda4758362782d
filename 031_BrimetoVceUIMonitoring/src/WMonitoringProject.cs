/*
 * Adapts a monitoring project entity for the UI: it supplies tree tooltip text, an icon, property
 * grid entries and context menu commands. MyPropertyCollection fills a grid collection with three
 * text entries (name, epoch and sync status), each read through a getter delegate.
 * ValidPropertyKeys lists the keys of those same entries. The wrapped object is set by the
 * constructor or the Entity setter, and MyPropertyCollection replaces it again with its argument.
 * The serial number is added before that replacement, so it comes from the object held before the
 * call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Monitoring;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.PropertyGrid;
using Brimeto.Vce.UI.Wrapper;
using Brimeto.Vce.UI.Wrapper.PropertyDescriptors;
using PropertyDescriptorCreator = Brimeto.Vce.UI.Wrapper.PropertyDescriptors.PropertyDescriptorCreator;
using Brimeto.Vce.UI.Wrapper.TypeConverters;

using Brimeto.Properties;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Vce.UI.Monitoring
{
    #region Project Data Manage
    [UIWrapper(typeof(MonitoringProject))]    // All Wrappers MUST have a UIWrapper attribute
    [System.Runtime.InteropServices.Guid("143A6DAB-FFD2-49CE-8A43-65407D30CB28")]
    public class WMonitoringProject : IWrapperContextMenuSupport, ICommandControl, IUIEntityWrapper
    {
        /// <summary>
        /// The wrapped entity, typed through direct casts, so anything that is not an
        /// IMonitoringProject fails at assignment rather than later.
        /// </summary>
        private IMonitoringProject _myObject;
        /// <summary>
        /// Static, so every instance shares one bitmap, and each new wrapper reloads it from the
        /// assembly resources.
        /// </summary>
        private static IRasterBitmap _image;

        #region Constructor

        public WMonitoringProject(object myObject)
        {
            // A direct cast: a non-IMonitoringProject argument throws InvalidCastException, while
            // null is accepted and makes Description throw later.
            _myObject = (IMonitoringProject)myObject;
            _image = ThemeManager.GetRasterBitmap(typeof(WMonitoringProject).Assembly, "Menu_Project_Settings.png", false);
        }

        #endregion Constructor


        #region Public Methods

        /// <summary>
        /// The as-cast yields null when the wrapped project does not also implement ISnapIn.
        /// </summary>
        Brimeto.Vce.Interfaces.SnapIn.ISnapIn IUIEntityWrapper.Entity => Entity as Brimeto.Vce.Interfaces.SnapIn.ISnapIn;

        public object Entity
        {
            get
            {
                return (_myObject);
            }
            set
            {
                // Values of any other type, null included, are ignored silently and the previous
                // entity stays wrapped.
                if (value is IMonitoringProject)
                    _myObject = (IMonitoringProject)value;
            }
        }

        public String TypeDescription
        {
            get
            {
                // An empty string, which MyPropertyCollection passes to AddClassName as the class
                // display text.
                return (String.Empty);
            }
        }

        /// <summary>
        /// Return a display description of the object this wrapper represents.
        /// This is used for the hover tooltip description in the tree view.
        /// This is also the way to distinguish between two layers of same type like
        /// maps.
        /// </summary>
        public String Description
        {
            get
            {
                // A null Name becomes an empty string, so the result is still the localized type
                // text followed by a line break.
                String desc = StrongTypedStringTable.WMonitoringProject_TypeDesciption + Environment.NewLine + (_myObject.Name ?? String.Empty);

                return (desc);
            }
        }

        public IRasterBitmap Image
        {
            get
            {
                return _image;
            }
        }

        public CommonPropertyGridCollection MyPropertyCollection(object myObject, CommonPropertyGridCollection commonPropertyGridCollection)
        {
            // the serial number will always be in the 0 Position of the collection
            commonPropertyGridCollection.AddEntitySerialNumber(_myObject.SerialNumber);

            // The cast throws for any argument that is not an IMonitoringProject; from here on the
            // delegates and AddPropertyDescriptorToCollection use this new object.
            _myObject = (IMonitoringProject)myObject;

            // The host project is captured by all three descriptors and their attributes, and its
            // time unit formats the epoch.
            Project project = _myObject.GetHostProject();

            commonPropertyGridCollection.AddClassName(TypeDescription, typeof(IMonitoringProject));

            // Each getter receives the entity as its first argument; the second is not used by
            // these delegates.
            GetData getDataDelegateProviderName = (e, p) =>
            {
                var entity = e as IMonitoringProject;
                return entity.Name;
            };

            // The string argument built with String.Format starts with a new Guid, so it differs
            // on every call; for example "<guid>Name" followed by a line break.
            PropertyDescriptorCreator propertyDescriptor = new DefaultGenericGridPropertyDescriptorCreator<TypeConverterTextBoxEdit,TypeConverterTextBoxEdit.TypeConverterTextBoxEditData>(
                project, null,
                getDataDelegateProviderName,
                PropertyKeys.Name_Name, typeof(String),
                String.Format("{0}Name{1}", Guid.NewGuid(),Environment.NewLine),
                StrongTypedStringTable.WMonitoringProject_Category_Basic,
                StrongTypedStringTable.WMonitoringProject_Properties_Name_DisplayName, StrongTypedStringTable.WMonitoringProject_Properties_Name_Description,
                new List<Attribute>()
                {
                    new ProjectContainerAttribute(project)
                });
            // The descriptors are added in this order: name, then epoch, then sync status.
            WrapperHelper.AddPropertyDescriptorToCollection(_myObject, commonPropertyGridCollection, propertyDescriptor);


            GetData getDataDelegateEpoch = (e, p) =>
            {
                var data = (IMonitoringProject)e;
                // The epoch is stored in UTC and converted to local time before formatting, so the
                // displayed value depends on the time zone of the machine.
                return ((IUnit<TimeType, DateTime>)project.Units.Time).Format(data.MonitoringEpochUtc.ToLocalTime());
            };

            propertyDescriptor = new DefaultGenericGridPropertyDescriptorCreator<TypeConverterTextBoxEdit,TypeConverterTextBoxEdit.TypeConverterTextBoxEditData>(
                project, null,
                getDataDelegateEpoch,
                PropertyKeys.MonitoringProject_Epoch, typeof(String),
                String.Format("{0}Epoch{1}", Guid.NewGuid(), Environment.NewLine),
                StrongTypedStringTable.WMonitoringProject_Category_Basic,
                StrongTypedStringTable.WMonitoringProject_Properties_Epoch_DisplayName, StrongTypedStringTable.WMonitoringProject_Properties_Epoch_Description,
                new List<Attribute>()
                {
                    new DefaultValueAttribute(new DateTime()),
                    new ProjectContainerAttribute(project),
                    new System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.DateTimeConverter))
                });
            WrapperHelper.AddPropertyDescriptorToCollection(_myObject, commonPropertyGridCollection, propertyDescriptor);

            GetData getDataDelegateSyncStatus = (e, p) =>
            {
                var data = e as IMonitoringProject;
                // A false IsSync shows the pending-changes text, and true shows the synced text;
                // the grid gets a localized string, not the boolean.
                if (data.IsSync == false)
                    return StrongTypedStringTable.WMonitoringProject_Properties_IsSync_PendingChanges;
                else
                    return StrongTypedStringTable.WMonitoringProject_Properties_IsSync_Synced;
            };

            propertyDescriptor = new DefaultGenericGridPropertyDescriptorCreator<TypeConverterTextBoxEdit, TypeConverterTextBoxEdit.TypeConverterTextBoxEditData>(
                               project, null,
                               getDataDelegateSyncStatus,
                               PropertyKeys.SynchronizationStatus, typeof(String),
                               String.Format("{0}Synchronization Status{1}", Guid.NewGuid(), Environment.NewLine),
                               StrongTypedStringTable.WMonitoringProject_Category_Basic,
                               StrongTypedStringTable.WMonitoringProject_Properties_IsSync_DisplayName, StrongTypedStringTable.WMonitoringProject_Properties_IsSync_Description,
                               new List<Attribute>()
                               {
                                   new ProjectContainerAttribute(project)
                               });
            WrapperHelper.AddPropertyDescriptorToCollection(_myObject, commonPropertyGridCollection, propertyDescriptor);

            return commonPropertyGridCollection;
        }

        /// <summary>
        /// Returns the same three keys used by the descriptors in MyPropertyCollection, in the same
        /// order; a new property needs a key here too.
        /// </summary>
        public List<Guid> ValidPropertyKeys()
        {
            List<Guid> v = new List<Guid>();
            v.Add(PropertyKeys.Name_Name);
            v.Add(PropertyKeys.MonitoringProject_Epoch);
            v.Add(PropertyKeys.SynchronizationStatus);
            return v;
        }

        #endregion Public Methods


        #region ICommandControl Members

        public bool CanExecute(String cmdKey)
        {
            // Only the incoming key is lowercased before comparison; the delete command is
            // refused, and every other key, including unknown ones, is allowed.
            if (cmdKey.ToLower() != Brimeto.Vce.Common.Constants.Menu_Panel_Delete)
                return (true);
            else
                return false;
        }

        public String[] GetCommands(ICollectionOfEntities entities)
        {
            // The same two commands, settings and upload project, are returned whatever entities
            // are passed in.
            string[] m = { Brimeto.Vce.Common.Constants.Menu_Project_Settings, Brimeto.Vce.Common.Constants.Menu_Project_UploadProject };

            return m;
        }


        #endregion ICommandControl Members
    }
    #endregion Projecl Data Manage
}
