/*
 * Stands in for a combo box behind the adapter interfaces it implements, keeping every setting and
 * callback in a private field with no control behind it. Each setter only stores its value.
 * Assigning SelectedIndex, SelectedItem, DroppedDown or EnteredText changes no other member and
 * invokes none of the stored Action or Func callbacks, so code that relies on those callbacks
 * running must invoke them itself. The only members that change together are the error and warning
 * texts, which change only through SetError, SetWarning and ClearErrorsAndWarnings. Focus is fixed
 * off: Focus reports false and Focused stays false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ReactiveUI;
using Brimeto.Sdk.Controllers;
using System.Drawing;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Implements the combo box, element, margin, load, mouse, focus and status contracts at once,
    /// so one instance can be passed to code that expects any of them.
    /// </summary>
    public class ComboboxToSelectionAdapter : IComboBoxAdapter, IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter, IFocusable, IDisplayStatus
    {
        private string _textThatShowsUpWhenTheComboBoxIsClosed;
        public string TextThatShowsUpWhenTheComboBoxIsClosed
        {
            get { return _textThatShowsUpWhenTheComboBoxIsClosed; }
            set { _textThatShowsUpWhenTheComboBoxIsClosed = value; }
        }

        /// <summary>
        /// Defaults to false and is only stored, so it does not by itself stop anyone from setting
        /// EnteredText or SelectedIndex.
        /// </summary>
        private bool _IsReadOnly;
        public bool IsReadOnly
        {
            get
            {
                return _IsReadOnly;
            }
            set
            {
                _IsReadOnly = value;
            }
        }
        /// <summary>
        /// Starts as an empty list rather than null, and the getter returns the same instance each
        /// time, so callers add and clear items on it directly. Its contents are not tied to
        /// SelectedIndex or SelectedItem.
        /// </summary>
        private IList _items = new List<object>();
        public System.Collections.IList Items
        {
            get
            {
                return _items;
            }
        }
        /// <summary>
        /// Stored separately from SelectedIndex. Setting one leaves the other unchanged, so a
        /// caller that needs them to agree must set both.
        /// </summary>
        private object _selectedItem;
        public object SelectedItem
        {
            get
            {
                return _selectedItem;
            }
            set
            {
                _selectedItem = value;

            }
        }
        /// <summary>
        /// Defaults to 0 and has no lower bound and no link to Items.Count.
        /// </summary>
        private int _maxDropDownItems;
        public int MaxDropDownItems
        {
            get
            {
                return _maxDropDownItems;
            }
            set
            {
                _maxDropDownItems = value;
            }
        }
        /// <summary>
        /// Defaults to 0, not -1, because the field is never initialized. No range check is made
        /// against Items.Count, so any int is accepted, for example 5 while Items is empty.
        /// </summary>
        private int _selectedIndex;
        public int SelectedIndex
        {
            get
            {
                return _selectedIndex;
            }
            set
            {
                _selectedIndex = value;
            }
        }
        /// <summary>
        /// Setting it to true or false only records the value. ComboBoxDropDownAction and
        /// ComboBoxDropDownClosedAction are not invoked by the change.
        /// </summary>
        private bool _droppedDown;
        public bool DroppedDown
        {
            get
            {
                return _droppedDown;
            }
            set
            {
                _droppedDown = value;
            }
        }
        private Action _onLeaveAction;
        public Action OnLeaveAction
        {
            get
            {
                return _onLeaveAction;
            }
            set
            {
                _onLeaveAction = value;
            }
        }

        public void AddRange(object[] toArray)
        {
        }

        private Action _onSpaceBarUpAction;
        public Action OnSpaceBarUpAction
        {
            get
            {
                return _onSpaceBarUpAction;
            }
            set
            {
                _onSpaceBarUpAction = value;
            }
        }
        private Action _onSelectedIndexChangedAction;
        public Action OnSelectedIndexChangedAction
        {
            get
            {
                return _onSelectedIndexChangedAction;
            }
            set
            {
                _onSelectedIndexChangedAction = value;
            }
        }
        private Action _comboBoxDropDownAction;
        public Action ComboBoxDropDownAction
        {
            get
            {
                return _comboBoxDropDownAction;
            }
            set
            {
                _comboBoxDropDownAction = value;
            }
        }
        private Action _comboBoxDropDownClosedAction;
        public Action ComboBoxDropDownClosedAction
        {
            get
            {
                return _comboBoxDropDownClosedAction;
            }
            set
            {
                _comboBoxDropDownClosedAction = value;
            }
        }
        private Action _onEnteredTextChangedAction;
        public Action OnEnteredTextChangedAction
        {
            get
            {
                return _onEnteredTextChangedAction;
            }
            set
            {
                _onEnteredTextChangedAction = value;
            }
        }

        /// <summary>
        /// Fixed at 20 by a constant, so ItemHeight has no setter and is the same for every
        /// instance.
        /// </summary>
        private const int _itemHeight = 20;
        public int ItemHeight
        {
            get
            {
                return _itemHeight;
            }
        }
        /// <summary>
        /// Null until set. Assigning it does not invoke OnEnteredTextChangedAction.
        /// </summary>
        private string _enteredText;
        public string EnteredText
        {
            get
            {
                return _enteredText;
            }
            set
            {
                _enteredText = value;
            }
        }

        public void FireTextChanged()
        {
        }

        private ComboBoxDropdownStyle _dropDownStyle;
        public ComboBoxDropdownStyle DropDownStyle
        {
            get
            {
                return _dropDownStyle;
            }
            set
            {
                _dropDownStyle = value;
            }
        }

        private string _name;
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
            }
        }

        private object _tag;
        public object Tag
        {
            get
            {
                return _tag;
            }
            set
            {
                _tag = value;
            }
        }

        private CuiVisibility _visibility;
        public CuiVisibility Visibility
        {
            get
            {
                return _visibility;
            }
            set
            {
                _visibility = value;
            }
        }

        private CuiHeight _height;
        public CuiHeight Height
        {
            get
            {
                return _height;
            }
            set
            {
                _height = value;
            }
        }
        private CuiWidth _width;
        public CuiWidth Width
        {
            get
            {
                return _width;
            }
            set
            {
                _width = value;
            }
        }


        /// <summary>
        /// Starts false, so a new instance reports IsEnabled as false until a caller sets it.
        /// </summary>
        private bool _isEnabled;

        public bool IsEnabled
        {
            get
            {
                return _isEnabled;
            }
            set
            {
                _isEnabled = value;
            }
        }

        private Action<IUIElementAdapter> _onIsVisibleChangedAction;
        public Action<IUIElementAdapter> OnIsVisibleChangedAction
        {
            get
            {
                return _onIsVisibleChangedAction;
            }
            set
            {
                _onIsVisibleChangedAction = value;
            }
        }

        private System.Func<MenuItemController> _contextMenuFunc;
        public System.Func<MenuItemController> ContextMenuFunc
        {
            get
            {
                return _contextMenuFunc;
            }
            set
            {
                _contextMenuFunc = value;
            }
        }

        /// <summary>
        /// Focus the UI element.
        /// </summary>
        /// <returns>True if focus changed to this UI element.</returns>
        public bool Focus()
        {
            // Always false, matching Focused, whose backing field is read-only and fixed at false.
            // Nothing here takes focus or calls OnGotFocusAction.
            return false;
        }

        private readonly bool _Focused = false;
        /// <summary>
        /// Gets a value indicating whether the UI element has logical focus.
        /// </summary>
        public bool Focused 
        { 
            get
            {
                return _Focused;
            }
        }

        private Action _onGotFocusAction;
        public Action OnGotFocusAction
        {
            get
            {
                return _onGotFocusAction;
            }
            set
            {
                _onGotFocusAction = value;
            }
        }
        private Action _onLostFocusAction;
        public Action OnLostFocusAction
        {
            get
            {
                return _onLostFocusAction;
            }
            set
            {
                _onLostFocusAction = value;
            }
        }
        private Action _loadedAction;
        public Action LoadedAction
        {
            get
            {
                return _loadedAction;
            }
            set
            {
                _loadedAction = value;
            }
        }
        private Action _unloadedAction;
        public Action UnloadedAction
        {
            get
            {
                return _unloadedAction;
            }
            set
            {
                _unloadedAction = value;
            }
        }
        private CuiMarginConfig _marginConfig;
        public CuiMarginConfig MarginConfig
        {
            get
            {
                return _marginConfig;
            }
            set
            {
                _marginConfig = value;
            }
        }
        /// <summary>
        /// The click, double-click and mouse-down callbacks receive the modifier keys that were
        /// held. OnMouseMoveAction instead takes the pointer position as a System.Drawing.Point.
        /// </summary>
        private Action<CuiModifierKeys> _onMouseDownAction;
        public Action<CuiModifierKeys> OnMouseDownAction
        {
            get
            {
                return _onMouseDownAction;
            }
            set
            {
                _onMouseDownAction = value;
            }
        }
        private Action _onMouseEnterAction;
        public Action OnMouseEnterAction
        {
            get
            {
                return _onMouseEnterAction;
            }
            set
            {
                _onMouseEnterAction = value;
            }
        }
        private Action _onMouseLeaveAction;
        public Action OnMouseLeaveAction
        {
            get
            {
                return _onMouseLeaveAction;
            }
            set
            {
                _onMouseLeaveAction = value;
            }
        }

        private Action<CuiModifierKeys> _onMouseClickAction;
        public Action<CuiModifierKeys> OnMouseClickAction
        {
            get
            {
                return _onMouseClickAction;
            }
            set
            {
                _onMouseClickAction = value;
            }
        }

        private Action<CuiModifierKeys> _onMouseDoubleClickAction;
        public Action<CuiModifierKeys> OnMouseDoubleClickAction
        {
            get
            {
                return _onMouseDoubleClickAction;
            }
            set
            {
                _onMouseDoubleClickAction = value;
            }
        }
        private Action<System.Drawing.Point> _onMouseMoveAction;
        public Action<System.Drawing.Point> OnMouseMoveAction
        {
            get
            {
                return _onMouseMoveAction;
            }
            set
            {
                _onMouseMoveAction = value;
            }
        }
        private Func<ICommandControlsService, IUIElementAdapter> _tooltipFunc;
        public Func<ICommandControlsService, IUIElementAdapter> ToolTipFunc
        {
            get
            {
                return _tooltipFunc;
            }
            set
            {
                _tooltipFunc = value;
            }
        }
        /// <summary>
        /// The tuple element names give the argument order: new width first, then new height.
        /// </summary>
        private Action<(double newWidth, double newHeight)> _onSizeChangedAction;
        public Action<(double newWidth, double newHeight)> OnSizeChangedAction
        {
            get => _onSizeChangedAction;
            set => _onSizeChangedAction = value;
        }

        /// <summary>
        /// MinWidth and MinHeight default to 0 and are not checked against Width or Height.
        /// </summary>
        private double _minWidth;
        public double MinWidth
        {
            get => _minWidth;
            set => _minWidth = value;
        }
        private double _minHeight;
        public double MinHeight
        {
            get => _minHeight;
            set => _minHeight = value;
        }
        /// <summary>
        /// The tuple element names here differ from those on GetDragDataFunc. C# tuple names are
        /// not part of the type, so the field and the property share one delegate type and assign
        /// both ways without conversion.
        /// </summary>
        private Func<(string format, object data, CuiDragDropEffects allowedEffects)> _dragDataFunc;

        public Func<(string dataFormat, object item, CuiDragDropEffects effect)> GetDragDataFunc
        {
            get
            {
                return _dragDataFunc;
            }
            set
            {
                _dragDataFunc = value;
            }
        }

        /// <summary>
        /// Overwrites any earlier error with the given text and leaves the warning as it was, so an
        /// error and a warning can be held at the same time.
        /// </summary>
        public void SetError(string parseStatusMessage)
        {
            ErrorMessage = parseStatusMessage;
        }

        /// <summary>
        /// Overwrites only the warning and leaves any error in place.
        /// </summary>
        public void SetWarning(string parseStatusMessage)
        {
            WarningMessage = parseStatusMessage;
        }

        /// <summary>
        /// Resets both texts in one call, to the same empty value the fields start with.
        /// </summary>
        public void ClearErrorsAndWarnings()
        {
            ErrorMessage = string.Empty;
            WarningMessage = string.Empty;
        }


        /// <summary>
        /// Initialized to empty, so ErrorMessage and WarningMessage read as empty, not null, on a
        /// new instance. They can be null only if SetError or SetWarning is passed null.
        /// </summary>
        private string _ErrorMessage = string.Empty;
        private string _WarningMessage = string.Empty;

        /// <inheritdoc />
        /// <remarks>
        /// Presumably, only the parser should set error and warning messages, so these are
        /// private set.
        /// </remarks>
        public string ErrorMessage
        {
            get => _ErrorMessage;
            private set => _ErrorMessage = value;
        }

        /// <inheritdoc />
        /// <see cref="ErrorMessage"/>
        public string WarningMessage
        {
            get => _WarningMessage;
            private set => _WarningMessage = value;
        }   
    }
}
