using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using System.Windows.Input;
using Moq;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Sdk.UI.Testing
{
	public class CommandControlsServiceFake : ICommandControlsService
	{
		private readonly CustomControllerService m_ControllerService;
		private readonly Subject<IUIElementAdapter> m_ElementSubject;
		/// <summary>
		/// Holds created elements until a parent factory pops them as children. Every Create method
		/// pushes what it builds, so after a full tree is built the root is left on top. Popping a
		/// child relies on the child factory having pushed exactly one element.
		/// </summary>
		internal readonly Stack<IUIElementAdapter> m_FakeStack;
		private readonly Dictionary<Type, Func<ICommandView>> m_RegisteredCommandViews;
		private readonly ClientSupportFake m_ClientSupport;
		private readonly UiElementFocusManager m_FocusManager;

		#region Constructor(s)

		/// <summary>
		///     Constructor.
		/// </summary>
		public CommandControlsServiceFake(ClientSupportFake clientSupport, UiElementFocusManager focusManager)
		{
			m_FocusManager = focusManager;
			m_ClientSupport = clientSupport;
			m_RegisteredCommandViews = new Dictionary<Type, Func<ICommandView>>();
			m_ElementSubject = new Subject<IUIElementAdapter>();
			m_FakeStack = new Stack<IUIElementAdapter>();

			// Each factory builds fresh fakes on every call. Their next-control actions read
			// FocusedUiElement at invocation time, so focus moves from whatever element holds
			// focus then.
			m_ControllerService = new CustomControllerService(clientSupport, _ =>
			{
				var textBoxAdapter = new TextBoxFake(m_FocusManager);
				var displayStatusFake = new DisplayStatusFake();
				var moqMyIconAdapter = Mock.Of<IShowHideMyIcon>();
				var pictureBoxAdapter = Mock.Of<IPictureBoxAdapter>();
				var validate = Mock.Of<IValidate>();

				// The cast fixes the tuple element's type, because a bare null literal has no type
				// to infer.
				return ((object) null, textBoxAdapter, moqMyIconAdapter, displayStatusFake, pictureBoxAdapter, validate,
					nextControlAction: () => m_FocusManager.NextElement(m_FocusManager.FocusedUiElement));
			}, _ =>
			{
				var cmbBoxAdapter = new ComboBoxFake(m_FocusManager);
				var displayStatusAdapter = new DisplayStatusFake();
				var validateAdapter = new ValidateFake();

				return (null, cmbBoxAdapter, displayStatusAdapter, nextControlAction: () => m_FocusManager.NextElement(m_FocusManager.FocusedUiElement), validateAdapter);
			}, _ =>
			{
				var controlWithList = new ControlWithListFake(m_FocusManager);
				var displayStatusAdapter = new DisplayStatusFake();
				var loadedAndUnloadedFake = new LoadedAndUnloadedFake();

				return (controlWithList, controlWithList, displayStatusAdapter, loadedAndUnloadedFake, nextControlAction: () => m_FocusManager.NextElement(m_FocusManager.FocusedUiElement));
			}, 
			(callback, parameters) => { },
			(color, controller) => true,
			(callback, parameters) => { });
		}

		#endregion

		#region ICommandControlsService members

		/// <summary>
		///     Observable to watch the stream of created UI Elements.
		/// </summary>
		public IObservable<IUIElementAdapter> ElementObservable => m_ElementSubject;

		/// <summary>
		///     Register a callback for creating a custom CommandView.
		/// </summary>
		public void RegisterCommandView<T>(Func<T> viewFunc) where T : ICommandView
		{
			// Dictionary.Add throws if a view for the same T is already registered, so each view
			// type can be registered only once per instance.
			m_RegisteredCommandViews.Add(typeof(T), () => viewFunc());
		}

		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		/// </summary>
		public ICommandTool CreateCommandTool<T>(string key, string caption, string imageName) where T : ICommandTool
		{
			ICommandTool commandTool = null;
			// The choice is made by the simple name of T, so any type not named as one of the
			// listed interfaces falls back to a plain button. Command tools are neither pushed nor
			// published on the element stream.
			switch (typeof(T).Name)
			{
				case nameof(ICommandToolStateButton):
					commandTool = new CommandToolStateButtonFake(key, caption);
					break;
				case nameof(ICommandToolPopupGallery):
					commandTool = new CommandToolPopupPopupGalleryFake(key, caption);
					break;
				default:
					commandTool = new CommandToolButtonFake(key, caption);
					break;
			}
			return commandTool;
		}

		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		/// </summary>
		public IUICustomControl<T> CreateCustomControl<T>() where T : class, ICustomControl
		{
			// The custom controller is built through the factories passed to
			// CustomControllerService in the constructor.
			var (commandLineControl, textBoxAdapter, iconAdapter, focusable) = m_ControllerService.CreateCustomController<T>();
			var element = new UICustomControlController<T>(textBoxAdapter, iconAdapter, new AutoTabExtFake(), new EmbeddableAutoTabControlFake(), focusable);
			m_ElementSubject.OnNext(element);
			m_FakeStack.Push(element);
			return element;
		}

		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		/// </summary>
		public TUserControl CreateCustomUserControl<TUserControl>() where TUserControl : class, IUIElementAdapter
		{
			TUserControl element = null;
			// The type is matched by interface name only. Every other TUserControl returns null
			// without pushing, so a parent factory will not pop anything for it.
			if (typeof(TUserControl).Name == nameof(IGraphicsBagControlAdapter))
			{
				element = new GraphicsBagControlFake() as TUserControl;
			}

			if (element == null) return null;

			m_ElementSubject.OnNext(element);
			m_FakeStack.Push(element);
			return element;
		}

		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		/// </summary>
		public IStackLayoutAdapter CreateStackLayout(
			CuiOrientation orientation,
			params Func<ICommandControlsService, IUIElementAdapter>[] orderedControls)
		{
			var element = new StackLayoutFake(orientation);

			foreach (var control in orderedControls)
			{
				var getAdapter = control.Invoke(this);
				if (getAdapter != null)
				{
					// Each child factory pushes its own element onto m_FakeStack before returning,
					// so the top of the stack is that child; popping here moves it from the stack
					// into this layout. A factory that returns null is taken to have pushed
					// nothing, so nothing is popped.
					element.Children.Add(m_FakeStack.Pop());
				}
			}
			
			m_ElementSubject.OnNext(element);
			m_FakeStack.Push(element);
			return element;
		}

		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		/// </summary>
		public IDockLayoutAdapter CreateDockLayout(
			bool lastChildFill = false,
			params (CuiDock, Func<ICommandControlsService, IUIElementAdapter>)[] controls)
		{
			var element = new DockLayoutFake();

			foreach (var control in controls)
			{
				var getAdapter = control.Item2.Invoke(this);
				if (getAdapter != null)
				{
					element.Children.Add(m_FakeStack.Pop());
				}
			}

			m_ElementSubject.OnNext(element);
			m_FakeStack.Push(element);
			return element;
		}

		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		/// </summary>
		public IGroupBoxAdapter CreateGroupBox(
			Func<ICommandControlsService, IUIElementAdapter> headerFunc,
			Func<ICommandControlsService, IUIElementAdapter> contentFunc)
		{
			var element = new GroupBoxFake();

			// headerFunc is never invoked, so a group box in this fake has no header and nothing
			// is pushed for one.
			var getAdapter = contentFunc.Invoke(this);
			if (getAdapter != null)
			{
				element.Content = m_FakeStack.Pop();
			}

			m_ElementSubject.OnNext(element);
			m_FakeStack.Push(element);
			return element;
		}

		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		/// </summary>
		public IGridLayoutAdapter CreateGrid(
			(int, CuiGridDistanceUnit)[] columnDefinitions,
			(int, CuiGridDistanceUnit)[] rowDefinitions,
			params (int, int, Func<ICommandControlsService, IUIElementAdapter>)[] controlFuncs)
		{
			var element = new GridLayoutFake(this);
			// Children are built in row-then-column order, not in the order given. For example,
			// entries (1,0), (0,1), (0,0) are invoked as (0,0), (0,1), (1,0). Each popped element
			// pairs with the cell whose factory just ran, so the pop must follow that invocation
			// directly.
			foreach (var controlFunc in controlFuncs.OrderBy(x => x.Item1).ThenBy(x => x.Item2)
				.Select(x => (row: x.Item1, column: x.Item2, controlFunc: x.Item3)).ToArray())
			{
				var getAdapter = controlFunc.controlFunc.Invoke(this);
				if (getAdapter != null)
				{
					element.Children.Add(new GridLayoutFake.GridChild()
					{
						Row = controlFunc.row,
						Column = controlFunc.column,
						Element = m_FakeStack.Pop()
					});
				}
			}
			
			m_ElementSubject.OnNext(element);
			m_FakeStack.Push(element);
			return element;
		}
		
		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		///     Create an ee grid layout control.
		/// </summary>
		public IGridLayoutAdapter CreateGrid(
			bool isParentGrid,
			(int, string, CuiGridDistanceUnit)[] columnDefinitions,
			(int rowNumber, CuiGridDistanceUnit)[] rowDefinitions,
			params (int rowNumber, int columnNumber, Func<ICommandControlsService, IUIElementAdapter>)[] controlFuncs)
		{
			var element = new GridLayoutFake(this);
			foreach (var controlFunc in controlFuncs.OrderBy(x => x.rowNumber).ThenBy(x => x.columnNumber)
				.Select(x => (row: x.rowNumber, column: x.columnNumber, controlFunc: x.Item3)).ToArray())
			{
				// Unlike the other CreateGrid overload, a null factory here is skipped and its
				// cell gets no child, rather than throwing.
				var getAdapter = controlFunc.controlFunc?.Invoke(this);
				if (getAdapter != null)
				{
					element.Children.Add(new GridLayoutFake.GridChild()
					{
						Row = controlFunc.row,
						Column = controlFunc.column,
						Element = m_FakeStack.Pop()
					});
				}
			}
			
			m_ElementSubject.OnNext(element);
			m_FakeStack.Push(element);
			return element;
		}

		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		/// </summary>
		public IUniformGridLayoutAdapter CreateUniformGrid(int rows, CuiFlowDirection flowDirection, CuiHorizontalAlignment horizontalAlignment,
			params Func<ICommandControlsService, IUIElementAdapter>[] controlFuncs)
		{
			var element = new UniformGridLayoutFake(flowDirection, rows, horizontalAlignment);
			foreach (var controlFunc in controlFuncs)
			{
				var getAdapter = controlFunc.Invoke(this);
				if (getAdapter != null)
				{
					element.Children.Add(m_FakeStack.Pop());
				}
			}

			m_ElementSubject.OnNext(element);
			m_FakeStack.Push(element);
			return element;
		}

		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		///     Add a tab control.
		///     Note: Tab controls are a bit tricky in this method, because they are containers BUT they also have their own events to capture.  So it is a good idea to create the core UI elements first and then add the tab control as a parent to those controls so that the tab control event will be the top level UI element.
		/// </summary>
		public ITabControlAdapter CreateTabControl(CuiDock tabStripPlacement, Func<ICommandControlsService, ITabItemAdapter>[] orderedTabItems)
		{
			var element = new TabControlFake();
			foreach (var tabItem in orderedTabItems)
			{
				var getTabItem = tabItem.Invoke(this);
				if (getTabItem != null)
				{
					// The tab item factory pushes its item via CreateTabItem, and that pushed
					// element is what gets popped here, not the returned value.
					element.Items.Add(m_FakeStack.Pop());
				}
			}
			
			m_ElementSubject.OnNext(element);
			m_FakeStack.Push(element);
			return element;
		}

		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		/// </summary>
		public ITabItemAdapter CreateTabItem(Func<ICommandControlsService, IUIElementAdapter> headerFunc, Func<ICommandControlsService, IUIElementAdapter> contentFunc)
		{
			var element = new TabItemFake();
			// The header is stored as returned and is never popped, so a header built through this
			// service stays on m_FakeStack beneath the content. The content pop therefore takes
			// the content, not the header.
			element.Header = headerFunc.Invoke(this);
			
			var getAdapter = contentFunc.Invoke(this);
			if (getAdapter != null)
			{
				element.Content = m_FakeStack.Pop();
			}
			
			m_ElementSubject.OnNext(element);
			m_FakeStack.Push(element);
			return element;
		}
		
		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		///     Add an expander.
		///     Note: Expanders are a bit tricky in this method, because they are containers BUT they also have their own events to capture.  So it is a good idea to create the core UI elements first and then add the expander as a parent to those controls so that the ExpanderCreated event will be the top level UI element.
		/// </summary>
		public IExpanderAdapter CreateExpander(Func<ICommandControlsService, IUIElementAdapter> headerFunc, Func<ICommandControlsService, IUIElementAdapter> contentFunc)
		{
			
			var element = new ExpanderFake(m_FocusManager);
			// As in CreateTabItem, the header stays on m_FakeStack; only the content is popped and
			// attached.
			element.Header = headerFunc.Invoke(this);
			
			var getccontent = contentFunc.Invoke(this);
			if (getccontent != null)
			{
				element.Content = m_FakeStack.Pop();
			}
			m_ElementSubject.OnNext(element);
			m_FakeStack.Push(element);
			return element;
		}

		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		///     Used only for non-Revo (e.g Vce) command lines
		/// </summary>
		public IButtonAdapter CreateStandardButton(string caption, Func<ICommandControlsService, IUIElementAdapter> content, ICommand onClickAction)
		{
			// Behaves exactly like CreateButton, with neither the cancel flag nor the default flag
			// set.
			return CreateButton(caption, content, onClickAction, false, false);
		}

		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		/// </summary>
		public IButtonAdapter CreateButton(string caption, Func<ICommandControlsService, IUIElementAdapter> content, ICommand onClickAction)
		{
			return CreateButton(caption, content, onClickAction, false, false);
		}

		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		///     Functions as an 'OK' button in a UI; the 'caption' of this button should ideally say 'OK' or 'Select'.
		/// </summary>
		public IButtonAdapter CreateDefaultButton(string caption, Func<ICommandControlsService, IUIElementAdapter> content, ICommand onClickAction)
		{
			return CreateButton(caption, content, onClickAction, false, true);
		}

		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		///     Functions as a 'Clear' or 'Cancel' button in a UI; the 'caption' of this button should ideally say 'Clear' or 'Cancel.
		/// </summary>
		public IButtonAdapter CreateCancelButton(string caption, Func<ICommandControlsService, IUIElementAdapter> content, ICommand onClickAction)
		{
			return CreateButton(caption, content, onClickAction, true, false);
		}

		private IButtonAdapter CreateButton(string caption, Func<ICommandControlsService, IUIElementAdapter> content, ICommand onClickAction, bool isCancelButton, bool isDefaultButton)
		{
			var element = new ButtonFake(m_FocusManager, caption, onClickAction, isDefaultButton, isCancelButton);
			// content must be non-null, because it is invoked unconditionally.
			var getAdapter = content.Invoke(this);
			if (getAdapter != null)
			{
				element.Content = m_FakeStack.Pop();
			}
			m_ElementSubject.OnNext(element);
			m_FakeStack.Push(element);
			return element;
		}

		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		/// </summary>
		public ICheckBoxAdapter CreateCheckBox(Func<ICommandControlsService, IUIElementAdapter> contentFunc)
		{
			var element = new CheckBoxFake(m_FocusManager);
			var getAdapter = contentFunc.Invoke(this);
			if (getAdapter != null)
				element.Content = m_FakeStack.Pop();
			m_ElementSubject.OnNext(element);
			m_FakeStack.Push(element);
			return element;
		}

		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		/// </summary>
		public IComboBoxAdapter CreateComboBox()
		{
			var element = new ComboBoxFake(m_FocusManager);
			m_ElementSubject.OnNext(element);
			m_FakeStack.Push(element);
			return element;
		}

		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		/// </summary>
		public ILabelAdapter CreateLabel(Func<ICommandControlsService, IUIElementAdapter> contentFunc)
		{
			var element = new LabelFake();
			var getAdapter = contentFunc.Invoke(this);
			if (getAdapter != null)
				element.Content = m_FakeStack.Pop();

			m_ElementSubject.OnNext(element);
			m_FakeStack.Push(element);
			return element;
		}

		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		/// </summary>
		public ITextBoxAdapter CreateTextBox()
		{
			var element = new TextBoxFake(m_FocusManager);
			m_ElementSubject.OnNext(element);
			m_FakeStack.Push(element);
			return element;
		}

		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		/// </summary>
		public ITextBoxAdapterWithStatusMessage CreateTextBoxWithStatusMessage()
		{
			var element = new TextBoxWithStatusMessageFake(m_FocusManager);
			m_ElementSubject.OnNext(element);
			m_FakeStack.Push(element);
			return element;
		}

		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		/// </summary>
		public IToggleButtonAdapter CreateToggleButton(Func<ICommandControlsService, IUIElementAdapter> contentFunc)
		{
			var element = new ToggleButtonFake(m_FocusManager);

			var getAdapter = contentFunc.Invoke(this);
			if (getAdapter != null)
				element.Content = m_FakeStack.Pop();

			m_ElementSubject.OnNext(element);
			m_FakeStack.Push(element);
			return element;
		}
		
		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		/// </summary>
		public ITextBlockAdapter CreateTextBlock(string text)
		{
			var element = new TextBlockFake
			{
				Text = text
			};
			m_ElementSubject.OnNext(element);
			m_FakeStack.Push(element);
			return element;
		}

		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		///     For all UtcDateTime parameters, it's assumed they're marshalled to external systems as UTC DateTime values.
		/// </summary>
		public IDateTimePickerAdapter CreateDateTimePicker(string label, bool showSeconds = true, DateTime? minDateTimeUtc = null, DateTime? maxDateTimeUtc = null)
		{
			var element = new DateTimePickerFake(m_FocusManager)
			{
				Label = label,
				ShowSeconds = showSeconds,
				MinDateUtc = minDateTimeUtc,
				MaxDateUtc = maxDateTimeUtc
			};

			m_ElementSubject.OnNext(element);
			m_FakeStack.Push(element);
			return element;
		}

		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		/// </summary>
		public IFilePickerAdapter CreateFilePicker(string label, IEnumerable<(string, string)> filterTypes, bool multiSelect = false)
		{
			var element = new FilePickerFake(m_FocusManager)
			{
				Label = label,
				FilterTypes = filterTypes,
				MultiSelect = multiSelect
			};

			m_ElementSubject.OnNext(element);
			m_FakeStack.Push(element);
			return element;
		}

		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		/// </summary>
		public IBusyIndicatorAdapter CreateBusyIndicator(string busyText)
		{
			// Nothing is pushed or published, so a parent treats this as an absent child.
			return null;
		}

		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		/// </summary>
		public IPropertyGridOrigAdapter CreatePropertyGrid(object[] selectedObjects)
		{
			var element = new PropertyGridOrigFake
			{
				SelectedObjects = selectedObjects
			};
			m_ElementSubject.OnNext(element);
			m_FakeStack.Push(element);
			return element;
		}

		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		/// </summary>
		public IImageElementAdapter CreateImage(IRasterBitmap image)
		{
			// The image argument is not stored; every call yields an empty image fake.
			var element = new ImageElementFake();
			m_ElementSubject.OnNext(element);
			m_FakeStack.Push(element);
			return element;
		}

		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		/// </summary>
		public IImageElementAdapter CreateImage(string fileName)
		{
			var element = new ImageElementFake();
			m_ElementSubject.OnNext(element);
			m_FakeStack.Push(element);
			return element;
		}

		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		/// </summary>
		public IScrollViewerAdapter CreateScrollViewer(Func<ICommandControlsService, IUIElementAdapter> contentFunc,
			CuiScrollBarVisibility horizontalScrollBarVisibility = CuiScrollBarVisibility.Auto, CuiScrollBarVisibility verticalScrollBarVisibility = CuiScrollBarVisibility.Auto)
		{
			var element = new ScrollViewerFake();
			var getAdapter = contentFunc.Invoke(this);
			if (getAdapter != null)
				element.Content = m_FakeStack.Pop();
			m_ElementSubject.OnNext(element);
			m_FakeStack.Push(element);
			return element;
		}

		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		/// </summary>
		public ISliderControlAdapter CreateSliderControl(
			double minValue,
			double maxValue,
			double value,
			CuiOrientation orientation = CuiOrientation.Horizontal)
		{
			var element = new SliderControlFake
			{
				Minimum = minValue,
				Maximum = maxValue,
				Value = value,
				Orientation = orientation
			};
			m_ElementSubject.OnNext(element);
			m_FakeStack.Push(element);
			return element;
		}

		/// <summary>
		///  This method AUTO publishes, so no Publish is needed after creation.
		/// </summary>
		public IBorderAdapter CreateBorder(Func<ICommandControlsService, IUIElementAdapter> contentFunc, CuiBorderConfig borderConfig)
		{
			var element = new BorderFake(this);
			// A null contentFunc is allowed here and yields a border without content.
			var getAdapter = contentFunc?.Invoke(this);
			if (getAdapter != null)
				element.Content = m_FakeStack.Pop();

			m_ElementSubject.OnNext(element);
			m_FakeStack.Push(element);
			return element;
		}

		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		///     https://msdn.microsoft.com/en-us/library/system.windows.shapes.geometry.aspx
		///     shapeGeometry example: "M 10,100 A 150,75 0 0 1 200,100"
		/// </summary>
		public IPathAdapter CreatePath(string data, CuiShapeStyle style)
		{
			var result = new PathFake()
			{
				Data = data,
				ShapeStyle = style
			};
			m_ElementSubject.OnNext(result);
			m_FakeStack.Push(result);
			return result;
		}

		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		/// </summary>
		public IRadioButtonAdapter CreateRadioButton(string groupName, Func<ICommandControlsService, IUIElementAdapter> contentFunc)
		{
			var element = new RadioButtonFake
			{
				GroupName = groupName
			};
			var getAdapter = contentFunc.Invoke(this);
			if (getAdapter != null)
				element.Content = m_FakeStack.Pop();
			m_ElementSubject.OnNext(element);
			m_FakeStack.Push(element);
			return element;
		}

		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		/// </summary>
		public IGraphicsBagControlAdapter CreateGraphicsBagControl(Brimeto.Vce.Interfaces.Client.IProject currentProject)
		{
			var element = new GraphicsBagControlFake();
			m_ElementSubject.OnNext(element);
			m_FakeStack.Push(element);
			return element;
		}

		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		/// </summary>
		public IGridSplitter CreateVerticalGridSplitter()
		{
			var element = new GridSplitterFake(new UIElementAdapterFake());
			m_ElementSubject.OnNext(element);
			m_FakeStack.Push(element);
			return element;
		}

		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		/// </summary>
		public IGridSplitter CreateHorizontalGridSplitter()
		{
			var element = new GridSplitterFake(new UIElementAdapterFake());
			m_ElementSubject.OnNext(element);
			m_FakeStack.Push(element);
			return element;
		}

		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		///     Revo command lines use this type of TextBox (not, do not use CreateTextBox like you do for Vce lines)
		/// </summary>
		public IRichTextBoxAdapter CreateRichTextBox()
		{
			var element = new RichTextBoxAdapterFake(m_FocusManager);
			m_ElementSubject.OnNext(element);
			m_FakeStack.Push(element);
			return element;
		}

		/// <summary>
		///     This method AUTO publishes.
		/// </summary>
		public IWindowAdapter CreateWindow(Func<ICommandControlsService, IUIElementAdapter> contentFunc)
		{
			// contentFunc is never invoked, so the window has no content and nothing is popped.
			var element = new WindowAdapterFake();
			m_ElementSubject.OnNext(element);
			m_FakeStack.Push(element);
			return element;
		}

		/// <summary>
		///     This method AUTO publishes, so no Publish is needed after creation.
		///     Create a Canvas layout control.
		/// </summary>
		public ICanvasAdapter CreateCanvas(params Func<ICommandControlsService, IUIElementAdapter>[] orderedControls)
		{
			var canvasAdapter = new CanvasAdapterFake();

			foreach (var control in orderedControls)
			{
				var getAdapter = control.Invoke(this);
				if (getAdapter != null)
					canvasAdapter.Children.Add(m_FakeStack.Pop());
			}

			m_ElementSubject.OnNext(canvasAdapter);
			m_FakeStack.Push(canvasAdapter);
			return canvasAdapter;
		}
		
		#endregion
	}
}
