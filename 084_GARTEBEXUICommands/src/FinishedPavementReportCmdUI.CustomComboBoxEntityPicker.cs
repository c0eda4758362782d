/*
 * A combo-box entity picker that reacts to entities being added to the model. When a surface-type
 * entity is added and no selection is in progress, it reselects the last remembered serial number.
 * When a point-cloud region is added, that region is appended to the excluded serials. The
 * Selecting setter and SetFirstSerial decide which serial is remembered.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using GARTEBEX.UI.Reports;
using GARTEBEX.ViewModel;
using GARTEBEX.ViewModel.Helpers;
using GARTEBEX.ViewModel.Reports;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.PropertyGrid.Utilities;
using Brimeto.Vce.UI.Controls.PropertyGridOrig;
using Brimeto.Vce.UI.Controls.Utilities;
using Brimeto.Vce.Utilities;
using Brimeto.Vce.Interfaces.PointCloud;

namespace GARTEBEX.UI.Commands
{
    public partial class FinishedPavementReportCmdUI : HighlightingCommandUI
    {
        public class CustomComboBoxEntityPicker : ComboBoxEntityPicker
        {
            private bool _disposed;
            private bool _isSelecting;
            private uint _lastSelectedSerial;
            private bool _eventRegistered;

            public CustomComboBoxEntityPicker()
            {
                RegisterEvents();
            }

            protected override void Dispose(bool disposing)
            {
                // Guards against repeated Dispose calls, so unsubscription and base disposal run
                // only once through this override.
                if (_disposed) return;
                if (disposing)
                {
                    // Unsubscribing lets the event source drop its reference to this picker, so a
                    // disposed picker stops handling added entities.
                    UnRegisterEvents();
                }

                _disposed = true;
                base.Dispose(disposing);
            }

            private void RegisterEvents()
            {
                // Prevents a second subscription, which would make OnEntityAdded run twice per
                // added entity.
                if (_eventRegistered) return;
                ModelEvents.EntityAdded += OnEntityAdded;
                _eventRegistered = true;
            }

            private void UnRegisterEvents()
            {
                if (!_eventRegistered) return;
                ModelEvents.EntityAdded -= OnEntityAdded;
                _eventRegistered = false;
            }

            private void OnEntityAdded(object sender, EntityEventArgs e)
            {
                object entity = ((Project)e.Project).Concordance.Lookup(e.EntitySerialNumber);
                Type type = entity.GetType();

                if (SurfaceTypeLists.All.Contains(type))
                {
                    // While a selection is in progress, the picker's current choice is left as it
                    // is.
                    if (!_isSelecting) base.SelectBySerialNumber(_lastSelectedSerial);
                }

                if (entity is IInternalPointCloudRegion)
                {
                    //removing pointcloud points
                    var serials = base.ExcludedSerials.ToList();
                    serials.Add(e.EntitySerialNumber);
                    base.SetExcludedEntities(serials);
                }
            }

            public bool Selecting
            {
                set
                {
                    _isSelecting = value;
                    // Turning selection on remembers the current entity's serial if it is IUnique.
                    // Turning it off keeps the stored serial.
                    if (value && SelectedEntity() is IUnique entity) _lastSelectedSerial = entity.SerialNumber;
                }
            }

            public void SetFirstSerial()
            {
                // Stores the current selection as the serial to restore later.
                _lastSelectedSerial = SelectedSerialNumber();
            }
        }
    }
}
