/*
 * Keeps a list control's rows and selected index in step with an entity picker's collection of
 * serial numbers. PopulateControl rebuilds the rows. It adds an optional none row at index 0
 * carrying serial 0, then one row per entry of EntitySerialNumbers in that collection's order. A
 * row's index therefore equals the entry's position plus one when AllowNone is set, and equals the
 * position otherwise. The selection methods either set SelectedIndex directly or go through
 * SelectBySerialNumber and SelectFromNonNoneSerial, with -1 meaning no selection. PopulateControl
 * and SelectAfterUpdate hold UpdatingControl true while they run. Selecting by serial or by name
 * sets LastInputMethod to the caller's method and then back to Undefined.
 */
using System.Collections.Generic;
using Brimeto.Sdk.Controllers;
namespace Brimeto.Sdk.UI
{
#pragma warning disable 618
    public class EntityPickerFromListSupport : ISupportEntityPicker
    {
        private IControlWithListAdapter _listViewAdapter;
        private IEntityPickerControl _myPickerController;
        private IEntityPickerFromListControl _myListController;

        public EntityPickerFromListSupport(IControlWithListAdapter controlWithList, IEntityPickerControl entityPickerControl, IEntityPickerFromListControl entityPickerFromListControl)
        {
            _listViewAdapter = controlWithList;
            _myListController = entityPickerFromListControl;
            _myPickerController = entityPickerControl;
        }

        /// <summary>
        /// Acts only when the list has rows and nothing is selected, and then picks the last row.
        /// For example, three rows with SelectedIndex -1 give index 2. An existing selection is
        /// kept.
        /// </summary>
        public void InitialSelect()
        {
            if (_listViewAdapter.Items.Count > 0)
            {
                if (_listViewAdapter.SelectedIndex == -1)
                {
                    _listViewAdapter.SelectedIndex = _listViewAdapter.Items.Count - 1;
                }
            }
        }

        public void PopulateControl()
        {
            _myPickerController.UpdatingControl = true;

            // Read before the rows are cleared, because clearing them loses the current selection.
            // It is restored by serial rather than by index, so it still matches after rows shift.
            uint selectedSerial = 0;
            selectedSerial = _myListController.SelectedSerialNumber();

            _listViewAdapter.Items.Clear();

            if (_myListController.AllowNone)
            {
                string noneString;
                // Undefined, All and Custom each give their own text. None, and any other value,
                // fall back to the standard none label.
                switch (_myListController.NoEntityTextString)
                {
                    case NoEntityText.Undefined:
                        noneString = ControllerStrings.ComboBoxMaterialPicker_Undefined;
                        break;
                    case NoEntityText.All:
                        noneString = ControllerStrings.ComboBoxMaterialPicker_All;
                        break;
                    case NoEntityText.Custom:
                        noneString = _myListController.CustomNoEntityText;
                        break;
                    case NoEntityText.None:
                    default:
                        noneString = ControllerStrings.Brimeto_Vce_UI_Controls_ComboBoxEntityPicker_None;
                        break;
                }

                // The none row carries serial 0, the same value that SelectBySerialNumber treats
                // as meaning this row.
                _listViewAdapter.Items.Add(new EntityPickerFromListController.EntitySelectionItem(noneString, EntityWrapperType.None, 0));
            }

            foreach (EntityPickerController.EntityWrapper entityWrapper in _myPickerController.EntitySerialNumbers.Keys)
            {
                // When DisplayTextProvider is set it formats each entity; otherwise the wrapper's
                // ToString text is shown.
                string displayText = _myListController.DisplayTextProvider != null ? _myListController.DisplayTextProvider(entityWrapper.Entity) : entityWrapper.ToString();
                _listViewAdapter.Items.Add(new EntityPickerFromListController.EntitySelectionItem(displayText, EntityWrapperType.Entity, entityWrapper.SerialNumber()));
            }

            // The restore is recorded as UserInterface input. If the saved serial is no longer
            // present, selection falls to the none row, or to no selection when AllowNone is off.
            SelectBySerialNumber(selectedSerial, InputMethod.UserInterface);

            _myPickerController.UpdatingControl = false;
        }

        /// <summary>
        /// Selects the added serial when SelectOnAdd is set or nothing is selected. Otherwise it
        /// reselects the single entry of selectedSerials when there is exactly one, and leaves the
        /// selection alone when there are several or none.
        /// </summary>
        public void SelectAfterAdd(List<uint> selectedSerials, uint serialNumber)
        {
            if (_myListController.SelectOnAdd)
            {
                SelectBySerialNumber(serialNumber, InputMethod.UserInterface);
            }
            else if (_listViewAdapter.SelectedIndex == -1)
            {
                SelectBySerialNumber(serialNumber, InputMethod.UserInterface);
            }
            else if (selectedSerials.Count == 1)
            {
                SelectBySerialNumber(selectedSerials[0], InputMethod.UserInterface);
            }
        }
        public void SelectAfterUpdate(List<uint> selectedSerials)
        {
            _myPickerController.UpdatingControl = true;

            // An empty list clears the selection; otherwise only the first serial is used.
            if (selectedSerials.Count != 0)
            {
                SelectFromNonNoneSerial(selectedSerials[0]);
            }
            else
            {
                _listViewAdapter.SelectedIndex = -1;
            }

            _myPickerController.UpdatingControl = false;
        }

        public void SelectAfterRemove(List<uint> selectedSerials)
        {
            // Makes the same choice as SelectAfterUpdate, but without setting UpdatingControl.
            if (selectedSerials.Count == 0)
            {
                _listViewAdapter.SelectedIndex = -1;
            }
            else
            {
                SelectFromNonNoneSerial(selectedSerials[0]);
            }
        }

        public void SelectBySerialNumber(uint SerialNumber, InputMethod method)
        {
            _myPickerController.LastInputMethod = method;
            if (SerialNumber != 0u)
            {
                SelectFromNonNoneSerial(SerialNumber);
            }
            else
            {
                // Serial 0 means the none row. This gives index 0 when AllowNone is set and the
                // list has rows, and -1 otherwise.
                if (_listViewAdapter.Items.Count > 0)
                {
                    _listViewAdapter.SelectedIndex = (_myListController.AllowNone) ? 0 : -1;
                }
                else
                {
                    _listViewAdapter.SelectedIndex = -1;
                }
            }
            _myPickerController.LastInputMethod = InputMethod.Undefined;
        }
        private void SelectFromNonNoneSerial(uint SerialNumber)
        {
            // The position comes from EntitySerialNumbers, and a negative result is treated as
            // absent. With AllowNone set, position 2 becomes row 3 to step past the none row.
            int entityIndex = _myPickerController.EntitySerialNumbers.IndexOfValue(SerialNumber);
            if (entityIndex >= 0)
            {
                _listViewAdapter.SelectedIndex = entityIndex + ( _myListController.AllowNone ? 1 : 0 );
            }
            else
            {
                _listViewAdapter.SelectedIndex = _myListController.AllowNone ? 0 : -1;
            }
        }
        public void SelectByEntityName(string strName, InputMethod method)
        {
            // Stops at the first entity whose Description equals strName exactly. With no match,
            // both the selection and LastInputMethod are left unchanged.
            foreach (EntityPickerController.EntityWrapper ew in _myPickerController.EntitySerialNumbers.Keys)
            {
                if (ew.Description == strName)
                {
                    _myPickerController.LastInputMethod = method;
                    SelectFromNonNoneSerial(ew.SerialNumber());
                    _myPickerController.LastInputMethod = InputMethod.Undefined;
                    break;
                }
            }
        }
        /// <summary>
        /// Returns a list of serial numbers of items selected. May return an empty
        /// list if nothing is selected.
        /// </summary>
        public List<uint> SelectedSerials()
        {
            // Holds at most one serial, hence the capacity of 1. The serial is taken from the list
            // control rather than worked out from SelectedIndex.
            List<uint> resultSerials = new List<uint>(1);
            if (_listViewAdapter.SelectedIndex != -1)
            {
                resultSerials.Add(_myListController.SelectedSerialNumber());
            }
            return resultSerials;
        }
    }
#pragma warning restore 618
}
