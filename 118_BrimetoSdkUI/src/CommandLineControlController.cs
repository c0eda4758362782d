/*
 * Hosts one edit controller behind a command-line text box, choosing the concrete controller from
 * the generic type argument at construction time. The constructor turns focus events into a
 * boolean stream and sends text typed on Space or Enter into a string subject that feeds the
 * keyword observable. For member selection, result text goes to the message stream. ResultTextFunc
 * builds display text from the last keyword, then the controller's formatted value, then the text
 * box. Callers read the controller's optional capabilities (mouse, anchor point, coordinate mouse
 * input) through properties, and these are fixed once construction finishes.
 */
using System;
using System.Reactive.Subjects;
using Brimeto.Sdk.Alignment.Interface;
using Brimeto.Sdk.Configuration;
using Brimeto.Sdk.Coordinates.Interface;
using Brimeto.Sdk.RawData.Interface;
using Brimeto.Sdk.Core.Interface;
using Brimeto.Sdk.Features.Interface;
using Brimeto.Sdk.ForeignCad.Interface;
using Brimeto.Sdk.Geometry.Interface;
using Brimeto.Sdk.GraphicsModel.Interface;
using Brimeto.Sdk.Surface.Interface;
using Brimeto.Sdk.Surfaces.Model.Interface;
using Point3D = Brimeto.Vce.Geometry.Point3D;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// TControlType must be exactly one of the interfaces tested in the constructor. Any other type
    /// leaves the controller null, and construction throws CommandLineControlException.
    /// </summary>
    public class CommandLineControlController<TControlType> : ICommandLineControl<TControlType> where TControlType : class, ICustomControl
    {
        /// <summary>
        /// This is a plain Rx Subject with no replay, so a subscriber added after a message is sent
        /// does not receive that message.
        /// </summary>
        private readonly Subject<string> _messageSubject;
        private readonly ITextBoxAdapter _textboxadapter;
        private readonly IAllowMouseInput _allowMouseInput;
        private readonly IAllowAnchorPointInput _allowAnchorPointInput;
        private readonly IAllowCoordinateMouseInput _allowCoordinateMouseInput;
        private readonly IMouseInputProperties _mouseInputProperties;
        private readonly TControlType _controller;
        private readonly IKeywordObservable _keywordObservable;
        /// <summary>
        /// Assigned once in the constructor through the private setter; which lambda it gets
        /// depends on whether the controller accepts text box input.
        /// </summary>
        private Func<string> _resultTextFunc;
        private Func<Point3D, Point3D> _transformGdiCursorPointFunc;
        /// <summary>
        /// Backed by a BehaviorSubject, so each new subscriber immediately gets the current focus
        /// state, which is false before any focus event arrives.
        /// </summary>
        private readonly IObservable<bool> _focusObservable;

        public void SendMessage(string message)
        {
            _messageSubject.OnNext(message);
        }

        public IAllowMouseInput AllowsMouseInput
        {
            get { return _allowMouseInput; }
        }

        public IAllowAnchorPointInput AllowsAnchorPointInput
        {
            get { return _allowAnchorPointInput; }
        }

        public CommandLineControlController(object control, ITextBoxAdapter textboxadapter, IHandleLoadedAndUnloaded loaderAndUnloader, IShowHideMyIcon showHideMyIcon, IFocusable focusable, IDisplayStatus displayStatus, IPictureBoxAdapter pictureBoxAdapter, IValidate validateAdapter, Action nextControlAction, IClientSupport clientSupport)
        {
            // The initial value false means the control is treated as unfocused until the first
            // GotFocus event fires.
            var focusSubject = new BehaviorSubject<bool>(false);
            focusable.OnGotFocusAction += () => { focusSubject.OnNext(true); };
            focusable.OnLostFocusAction += () => { focusSubject.OnNext(false); };
            _focusObservable = focusSubject;

            var messageSubject = new Subject<string>();
            _messageSubject = messageSubject;
            var stringsubject = new Subject<string>();
            TControlType controller = null;
            // A no-op default, so RequestProcessCurrentValue has a delegate to call even when the
            // controller lacks IAllowTextBoxInput.
            _onProcessCurrentValueAction = () => { };
            // Each branch compares types for exact equality, so a derived interface or a concrete
            // class as TControlType matches no branch.
            if (typeof(TControlType) == typeof(ICoordinateEditControl))
            {

                // The `as TControlType` cast yields null if the constructed controller does not
                // implement TControlType; the null check below then rejects it.
                controller = new CoordinateEditController(control, loaderAndUnloader, showHideMyIcon, displayStatus, textboxadapter, pictureBoxAdapter, () => null, validateAdapter, nextControlAction, clientSupport) as TControlType;
                _allowMouseInput = controller as IAllowMouseInput;
                _allowAnchorPointInput = controller as IAllowAnchorPointInput;
            }
            else if (typeof(TControlType) == typeof(INameEditControl))
            {
                controller = new NameEditController(control, displayStatus, nextControlAction, textboxadapter, validateAdapter, loaderAndUnloader, showHideMyIcon, clientSupport) as TControlType;
            }
            else if (typeof(TControlType) == typeof(IDistanceEditControl))
            {
                controller = new DistanceEditController(control, loaderAndUnloader, textboxadapter, validateAdapter, displayStatus, nextControlAction, showHideMyIcon, clientSupport) as TControlType;
            }
            else if (typeof(TControlType) == typeof(IElevationEditControl))
            {
                controller = new ElevationEditController(control, loaderAndUnloader, textboxadapter, validateAdapter, displayStatus, nextControlAction, showHideMyIcon, clientSupport) as TControlType;
            }
            else if (typeof(TControlType) == typeof(IAngularEditControl))
            {
                controller = new AngularEditController(control, loaderAndUnloader, textboxadapter, validateAdapter, focusable, displayStatus, nextControlAction, showHideMyIcon, clientSupport) as TControlType;
            }
            else if (typeof(TControlType) == typeof(IStationEditControl))
            {
                controller = new StationEditController(control, loaderAndUnloader, showHideMyIcon, focusable, displayStatus, nextControlAction, textboxadapter, validateAdapter, clientSupport) as TControlType;
            }
            else if (typeof(TControlType) == typeof(IBearingEditControl))
            {
                controller = new BearingEditController(control, loaderAndUnloader, textboxadapter, validateAdapter, focusable, displayStatus, nextControlAction, showHideMyIcon, clientSupport) as TControlType;
            }
            else if (typeof(TControlType) == typeof(ISelectEntityControl))
            {
                controller = new SelectEntityController(control, loaderAndUnloader, textboxadapter, validateAdapter, focusable, displayStatus, showHideMyIcon, nextControlAction, new ContextMenuService(), () => { }, clientSupport) as TControlType;
            }
            else if (typeof(TControlType) == typeof(IMemberSelectionControl))
            {
                controller = new MemberSelectionController(control, displayStatus, textboxadapter, focusable, nextControlAction, null, loaderAndUnloader, clientSupport) as TControlType;
            }
            else if (typeof(TControlType) == typeof(IOffsetEditControl))
            {
                controller = new OffsetEditController(control, loaderAndUnloader, showHideMyIcon, focusable, displayStatus, nextControlAction, textboxadapter, validateAdapter, clientSupport) as TControlType;
            }
            else if (typeof(TControlType) == typeof(ILeftRightEditControl))
            {
                controller = new LeftRightEditController(control, new ComboboxToSelectionAdapter(), focusable, displayStatus, nextControlAction, loaderAndUnloader, validateAdapter, clientSupport) as TControlType;
            }
            else if (typeof(TControlType) == typeof(INumericEditControl))
            {
                // The numeric controller gets only the input settings, not the whole client
                // support object, and gets no loader, icon or next-control action.
                controller = new NumericEditController(control, textboxadapter, validateAdapter, focusable, displayStatus, clientSupport.InputSettings) as TControlType;
            }
            else if (typeof(TControlType) == typeof(IVerticalAngleEditControl))
            {
                controller = new VerticalAngleEditController(control, loaderAndUnloader, textboxadapter, validateAdapter, focusable, displayStatus, nextControlAction, showHideMyIcon, clientSupport) as TControlType;
            }
            // Mouse input falls back to a NotAllowsMouseInput object, so AllowsMouseInput is never
            // null. The anchor-point, coordinate-mouse and mouse-property capabilities stay null
            // when the controller lacks them.
            _allowMouseInput = controller as IAllowMouseInput ?? new NotAllowsMouseInput(clientSupport.InputSettings);
            _allowAnchorPointInput = controller as IAllowAnchorPointInput;
            IMouseInputProperties mouseInputProperties = controller as IMouseInputProperties;
            _mouseInputProperties = mouseInputProperties;
            _allowCoordinateMouseInput = controller as IAllowCoordinateMouseInput;
            // These capability casts run before this check; they simply yield null for a null
            // controller, so throwing here is what rejects an unmatched type.
            if (controller == null)
            {
                throw new CommandLineControlException();
            }

            _controller = controller;
            // The second argument tells the keyword observable whether a name editor is in use.
            // The space-bar handler below branches on the same test.
            _keywordObservable = new KeywordObservableImplementation(stringsubject, _controller is INameEditControl);

            var allowtextbox = _controller as IAllowTextBoxInput;
            _textboxadapter = textboxadapter;
            if (allowtextbox != null)
            {
                _onProcessCurrentValueAction = allowtextbox.SynchronizeTextBox;
                // The chain falls through on null. For example, with no keyword matched and a null
                // formatted value, the raw ClientAreaText is returned. Without IAllowTextBoxInput
                // there is no such last fallback, so the result can be null.
                ResultTextFunc = () => (_keywordObservable.GetLocalizedStringFromLastKeyword() ?? controller.GetFormattedValue() ?? allowtextbox.ClientAreaText);
            }
            else
            {
                ResultTextFunc = () => _keywordObservable.GetLocalizedStringFromLastKeyword() ?? controller.GetFormattedValue();
            }

            var ms = _controller as IMemberSelectionControl;

            if (ms != null)
            {
                textboxadapter.ReadOnly = true;
                // Each selection change publishes the composed result text first and then clears
                // the box, so the message carries the selection rather than leftover typing.
                ms.ValueChanged += (sender, args) =>
                {
                    messageSubject.OnNext(ResultTextFunc());
                    textboxadapter.Text = string.Empty;
                };
                // On load, any text already in the box is published as a message and then cleared.
                loaderAndUnloader.LoadedAction += () =>
                {
                    _messageSubject.OnNext(textboxadapter.Text);
                    textboxadapter.Text = string.Empty;
                };

                textboxadapter.OnEnterKeyPressedAction += () => { nextControlAction(); };
                // Delete on an empty box resets the member selection and returns true. With text
                // present it returns false and does nothing else.
                textboxadapter.OnDeleteKeyDownAction = () =>
                {
                    if (String.IsNullOrEmpty(textboxadapter.Text))
                    {
                        ms.ResetSelection();
                        return true;
                    }

                    return false;
                };
            }

            var select = _controller as ISelectEntityControl;
            if (select != null)
            {
                // Entity selection is not cleared from the keyboard in the command-line host.
                select.ClearFromKeyboardAllowed = false;
            }

            textboxadapter.ReadOnly = false;
            // Space handling depends on the controller kind. A name editor publishes only blank
            // text, so "  " is sent as a keyword and returns true, while "Road A" returns false.
            // Member selection advances to the next control only when the box is empty. Every
            // other controller publishes the current text and returns true.
            textboxadapter.OnSpaceBarPressed = () =>
            {
                if (_controller is INameEditControl)
                {
                    if (textboxadapter.Text.Trim().Length == 0)
                    {
                        stringsubject.OnNext(textboxadapter.Text);
                        return true;
                    }
                }
                else if (_controller is IMemberSelectionControl)
                {
                    if (String.IsNullOrEmpty(textboxadapter.Text))
                    {
                        nextControlAction();
                        return true;
                    }
                }
                else
                {  
                    stringsubject.OnNext(textboxadapter.Text);
                    return true;
                }
                return false;
            };
            // Enter always publishes the current text to the keyword stream and returns true,
            // whatever the controller type.
            textboxadapter.OnPreviewEnterKeyPressed = () =>
            {
                stringsubject.OnNext(textboxadapter.Text);
                return true;
            };
            // The control icon is shown once wiring is complete.
            showHideMyIcon.ShowControlIcon(true);
        }

        public IAllowCoordinateMouseInput AllowsCoordinateMouseInput
        {
            get { return _allowCoordinateMouseInput; }
        }

        public IMouseInputProperties MouseInputProperties
        {
            get { return _mouseInputProperties; }
        }

        public TControlType Control
        {
            get { return _controller; }
        }

        public IKeywordObservable KeywordObservable
        {
            get { return _keywordObservable; }
        }

        private readonly Action _onProcessCurrentValueAction;

        /// <summary>
        /// Calls the controller's SynchronizeTextBox when it supports text box input; otherwise it
        /// calls the no-op default set at the start of the constructor.
        /// </summary>
        public void RequestProcessCurrentValue()
        {
            _onProcessCurrentValueAction();
        }

        /// <summary>
        /// Carries strings passed to SendMessage plus, for member selection, the result text on
        /// value change and the box text on load.
        /// </summary>
        public IObservable<string> MessageObservable
        {
            get { return _messageSubject; }
        }

        public Func<string> ResultTextFunc
        {
            get { return _resultTextFunc; }
            // Private so only the constructor chooses the fallback chain; callers can invoke the
            // function but not replace it.
            private set { _resultTextFunc = value; }
        }

        /// <summary>
        /// Writes straight to the adapter without publishing to the keyword or message streams;
        /// those only react to Space, Enter, selection changes and load.
        /// </summary>
        public void SetTextBoxText(string text)
        {
            _textboxadapter.Text = text;
        }

        /// <summary>
        /// Stored here for callers to set and read; this class itself applies no transformation to
        /// cursor points.
        /// </summary>
        public Func<Point3D, Point3D> TransformGdiCursorPointFunc
        {
            get { return _transformGdiCursorPointFunc; }
            set { _transformGdiCursorPointFunc = value; }
        }

        /// <summary>
        /// Emits true on GotFocus and false on LostFocus from the focusable passed to the
        /// constructor.
        /// </summary>
        public IObservable<bool> FocusObservable
        {
            get { return _focusObservable; }
        }
    }
}
