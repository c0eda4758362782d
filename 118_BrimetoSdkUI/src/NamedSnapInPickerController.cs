using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
    public class NamedSnapInPickerController : INamedSnapInPickerControl, ICustomControl
    {
        private readonly IComboBoxAdapter _combobox;
        private readonly Func<uint> _defaultSerialNumberFunc;
        private uint _previousSerialNumber;
        private readonly ICustomControl _customControl;
        private readonly Action _createNewSnapInAction;
        private INamedSnapInService _namedSnapInService;
        private readonly INamedSnapIn _createNewSnapIn;
        private readonly INamedSnapIn _variesSnapIn;
        private readonly INamedSnapIn _noneSnapIn;
        /// <summary>
        /// This indicates that a selection should trigger OnValueChanged
        /// It is to prevent events when adding new items to the list
        /// </summary>
        private bool _canPublishOnSelectionChange = true;
        
        /// <summary>
        /// Set while the "Add New..." action runs, so that the snap-in it adds gets selected
        /// </summary>
        private bool _pickedAddNew;
        private bool _dropListOnMouseSelect;
        private bool _useUndoMarkers;
        private bool _allowAddNew;
        private bool _allowNone;
        private bool _allowVaries;

        /// <summary>
        /// Snap in service
        /// </summary>
        /// <param name="namedSnapInService"></param>
        /// <param name="combobox">combobox</param>
        /// <param name="loadedAndUnloaded"></param>
        /// <param name="mouseInput">mouse input</param>
        /// <param name="customControl">The inner control</param>
        /// <param name="createNewSnapInAction">action to take when creating a new snap in (by selecting "Add New...")</param>
        /// <param name="clientSupport">ClientSupport</param>
        /// <param name="defaultSerialNumberFunc">Function to determine the default serial number when the user selects the "Add New ..." option</param>
        public NamedSnapInPickerController(INamedSnapInService namedSnapInService, IComboBoxAdapter combobox, IHandleLoadedAndUnloaded loadedAndUnloaded, IAllowMouseInput mouseInput, ICustomControl customControl, Action createNewSnapInAction, IClientSupport clientSupport, Func<uint> defaultSerialNumberFunc, string createNewSnapInItemLabel)
        {
            _combobox = combobox;
            _defaultSerialNumberFunc = defaultSerialNumberFunc;
            _customControl = customControl;
            _createNewSnapInAction = createNewSnapInAction;
            _createNewSnapIn = new NamedSnapInBasic(3, createNewSnapInItemLabel);
            _variesSnapIn = new NamedSnapInBasic(1, $"{GraphicsModelProperties.Model_}{StringTable.NamedSnapInPickerController_NamedSnapInPickerController__Varies_}{GraphicsModelProperties.Model_}");
            _noneSnapIn = new NamedSnapInBasic(0, StringTable.ComboBox_NoneEntityText);
            NamedSnapInService = namedSnapInService;
            NamedSnapInService.ListenForChanges = true;

            // Maximum dropdown items
            if (combobox.MaxDropDownItems == 8)
                combobox.MaxDropDownItems = 15;

            combobox.OnSpaceBarUpAction += () =>
            {
                if (!_combobox.DroppedDown) 
                    _createNewSnapInAction();
            };

            combobox.ComboBoxDropDownAction += () =>
            {
                if (AllowAddNew)
                    _combobox.Items.Add(NewOptionObject);
            };

            combobox.ComboBoxDropDownClosedAction += () =>
            {
                if (SelectedSerialNumber == _previousSerialNumber)
                {
                    _combobox.Items.Remove(NewOptionObject);
                    return;
                }
                if (!Equals(_combobox.SelectedItem, NewOptionObject))
                {
                    _inputMethod = InputMethod.Keystroke;

                    if (SelectedSerialNumber == 0)
                        SetSelectedSerialNumber(_defaultSerialNumberFunc(), InputMethod.None);

                    _previousSerialNumber = SelectedSerialNumber;
                    OnValueChanged(new ValueChangedEventArgs(InputMethod.Keystroke));
                }
                else
                {
                    _pickedAddNew = true;
                    _createNewSnapInAction();
                    _pickedAddNew = false;
                }

                _combobox.Items.Remove(NewOptionObject);
            };

            combobox.OnSelectedIndexChangedAction += () =>
            {
                if (_combobox.DroppedDown || !_canPublishOnSelectionChange) // Don't call Keystroke logic when dropdown is open and user selects an item
                    return;
                if (SelectedSerialNumber == _previousSerialNumber) return;
                
                _previousSerialNumber = SelectedSerialNumber;
                _customControl.OnValueChanged(new ValueChangedEventArgs(_inputMethod));
            };

            PickApertureCursor cursor = new PickApertureCursor(clientSupport.InputSettings);
            loadedAndUnloaded.LoadedAction += () =>
            {                    
                cursor = cursor ?? new PickApertureCursor(clientSupport.InputSettings);
                namedSnapInService.ListenForChanges = true;
            };
            loadedAndUnloaded.UnloadedAction += () =>
            {
                cursor?.Dispose();
                cursor = null;
                namedSnapInService.ListenForChanges = false;
            };

            mouseInput.ShowCursorAction = (data, view, location, kind) =>
            {
                ((MouseInputComponent)mouseInput).ComboBoxBaseShowCursorHandler(data, view, location, cursor);
            };

            _inputMethod = InputMethod.Keystroke;
        }

        /// <summary>
        /// When we are in the dropped down state, this it the snap in that is for "Add New..."
        /// </summary>
        public INamedSnapIn NewOptionObject { get => _createNewSnapIn; }

        /// <summary>
        /// Turn on and off dropdown mode when clicked (or mouse wheel, arrow key navigation, etc)
        /// </summary>
        public bool DropListOnMouseSelect { get => _dropListOnMouseSelect; set => _dropListOnMouseSelect = value; }

        /// <summary>
        /// Causes the ValueChanged event to record an undo marker when the selection changes
        /// </summary>
        public bool UseUndoMarkers { get => _useUndoMarkers; set => _useUndoMarkers = value; }

        /// <summary>
        /// If this is true, then it is allowable for the user to use the "Add New ..." entity
        /// </summary>
        public bool AllowAddNew { get => _allowAddNew; set => _allowAddNew = value; }

        public bool AllowNone { get => _allowNone; set => _allowNone = value; }
        public bool AllowVaries { get => _allowVaries; set => _allowVaries = value; }

        /// <summary>
        /// Callback to validate a named snap-in to be part of the possible named snap-ins
        /// </summary>
        public Func<ISnapIn, bool> ValidateNamedSnapInCallback
        {
            get => _namedSnapInService.ValidateNamedSnapInCallback;
            set => _namedSnapInService.ValidateNamedSnapInCallback = value;
        }



        /// <summary>
        /// Gets the serial number of the selected snap-in (0 if no snap-in selected)
        /// </summary>
        public uint SelectedSerialNumber
        {
            get
            {
                var selected = _combobox.SelectedItem as INamedSnapIn;
                return selected?.SerialNumber ?? 0;
            }
        }

        private InputMethod _inputMethod;
        public void SetSelectedSerialNumber (uint serialNumber, InputMethod inputMethod = InputMethod.None)
        {
            _inputMethod = inputMethod;
            if (serialNumber == SelectedSerialNumber) return;
            if (AllowVaries)
            {
                if (serialNumber == 1)
                {
                    if (!_combobox.Items.Contains(_variesSnapIn))
                        _combobox.Items.Insert(0, _variesSnapIn);
                }
                else
                {
                    _combobox.Items.Remove(_variesSnapIn);
                }

            }
            _combobox.SelectedItem = _combobox.Items.Cast<INamedSnapIn>().FirstOrDefault(a => a.SerialNumber == serialNumber)
                                     ?? _combobox.Items.Cast<INamedSnapIn>().FirstOrDefault(a => a.SerialNumber == _defaultSerialNumberFunc());
            _customControl.OnValueChanged(new ValueChangedEventArgs(_inputMethod));
        }
        /// <summary>
        /// Returns the selected <see cref="INamedSnapIn"/>. 
        /// </summary>
        public INamedSnapIn SelectedSnapIn
        {
            get
            {
                var item = _namedSnapInService.FirstOrDefault(IsSelected);
                if (item == null)
                    item = _combobox.SelectedItem as INamedSnapIn;
                
                return item;
            }
        }

        public int SelectedIndex => _combobox.SelectedIndex;

        public int Count => _combobox.Items.Count;

        /// <summary>
        /// Named snap-in server
        /// </summary>
        public INamedSnapInService NamedSnapInService
        {
            get => _namedSnapInService;
            set
            {
                if (Equals(_namedSnapInService, value))
                    return;

                _resetReader?.Invoke();
                _namedSnapInService = value;

                if (_namedSnapInService == null)
                    return;

                _resetReader = _namedSnapInService.SnapInsObservable
                    .Subscribe(OnSnapInServiceChanged).Dispose;
            }
        }
        private Action _resetReader;

        public bool Focus()
        {
            return _customControl.Focus();
        }


        public string IconToolTip => _customControl.IconToolTip;

        public InputMethod InputMethod { get => _customControl.InputMethod; set => _customControl.InputMethod = value; }

        public event ValueChangedEventHandler ValueChanged { add => _customControl.ValueChanged += value; remove => _customControl.ValueChanged -= value; }

        public event ErrorMessageEventHandler ErrorMessageEvent { add => _customControl.ErrorMessageEvent += value; remove => _customControl.ErrorMessageEvent -= value; }

        public string StatusMessage { get => _customControl.StatusMessage; set => _customControl.StatusMessage = value; }
        public string StatusWarningMessage { get => _customControl.StatusWarningMessage; set => _customControl.StatusWarningMessage = value; }

        public bool IsValid => _customControl.IsValid;

        public void OnValueChanged(ValueChangedEventArgs e)
        {
            _customControl.OnValueChanged(e);
        }

        public string GetFormattedValue()
        {
            return _customControl.GetFormattedValue();
        }

        private bool IsSelected(INamedSnapIn ns)
        {
            uint serial = ns.SerialNumber;
            var selected = _combobox.SelectedItem as INamedSnapIn;
            var selSerial = selected?.SerialNumber;
            return serial == selSerial;
        }

        private void OnSnapInServiceChanged(IEnumerable<INamedSnapIn> namedSnapIns)
        {
            uint resSerialNumber = SelectedSerialNumber > 0 ? SelectedSerialNumber : _defaultSerialNumberFunc();

            var nsList = namedSnapIns.ToList();

            _canPublishOnSelectionChange = false;
            var currentItems = _combobox.Items.OfType<INamedSnapIn>().Select(x => x.SerialNumber).ToArray();
            // After "Add New...", select the snap-in that was added
            if (_pickedAddNew
                && nsList.Count(ns => currentItems.Contains(ns.SerialNumber)) == nsList.Count - 1)
            {
                var missingItem = nsList.FirstOrDefault(ns => !currentItems.Contains(ns.SerialNumber));
                resSerialNumber = missingItem?.SerialNumber ?? resSerialNumber;
            }

            _combobox.Items.Clear();

            if (AllowNone)
                _combobox.Items.Add(_noneSnapIn);

            _combobox.AddRange(nsList.Cast<object>().ToArray<object>());

            SetSelectedSerialNumber(resSerialNumber, InputMethod.Keystroke);
            _canPublishOnSelectionChange = true;
        }
    }
}
