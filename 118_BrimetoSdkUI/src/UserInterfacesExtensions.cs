using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Reflection;
using System.Windows.Input;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Collections.Specialized;
using System.Collections.ObjectModel;
using ReactiveUI;
using Brimeto.Sdk.Geometry;
using DynamicData;
using System.Reactive.Subjects;
using ICustomControl = Brimeto.Sdk.UI.ICustomControl;
using CuiFontStyle = Brimeto.Sdk.UserInterfaces.CuiFontStyle;
using IRasterBitmap = Brimeto.Sdk.UserInterfaces.IRasterBitmap;

namespace Brimeto.Sdk.UI
{
	/// <summary>
	/// Set of Extension Methods to Create UI Controls and Layouts
	/// </summary>
	public static class UserInterfacesExtensions
	{
		#region        RichTextBox       

		/// <summary>
		/// Create a RichTextBoxAdapter
		/// </summary>
		/// <param name="service">Command's Control Service</param>
		/// <param name="postCreationAction"></param>
		/// <returns>RichTextBoxAdapter to control the rendering</returns>
		public static IRichTextBoxAdapter CreateRichTextBox(this ICommandControlsService service, Action<IRichTextBoxAdapter> postCreationAction)
		{
			var newControl = service.CreateRichTextBox();

			postCreationAction?.Invoke(newControl);

			return newControl;
		}

		#endregion
		#region        DataGridView

		/// <summary>
		/// Creates a DataGridView
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="service"></param>
		/// <param name="columnDefs">An array of tuples containing the data: column width, column width type, and column header each element of the array represents one column</param>
		/// <param name="maxHeightOfDataGrid">The maximum height of the DataGridView control</param>
		/// <returns></returns>
		public static IDataGridViewAdapter<T> CreateDataGridView<T>(this ICommandControlsService service, (double columnWidth, CuiDataGridLengthUnitType columnWidthType, Func<ICommandControlsService, IUIElementAdapter> headerFunc, Func<T, ICommandControlsService, IUIElementAdapter> columnFunc)[] columnDefs, double maxHeightOfDataGrid) where T : class
		{
			return new DataGridViewController<T>(service, columnDefs, maxHeightOfDataGrid);
		}

		/// <summary>
		/// Creates a DataGridView
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="service"></param>
		/// <param name="columnDefs">column width, column width type, header function and cell function of each column</param>
		/// <param name="maxHeightOfDataGrid">The maximum height of the DataGridView control</param>
		/// <param name="postCreationAction">actions after creation</param>
		/// <returns></returns>
		public static IDataGridViewAdapter<T> CreateDataGridView<T>(this ICommandControlsService service, (double columnWidth, CuiDataGridLengthUnitType columnWidthType, Func<ICommandControlsService, IUIElementAdapter> headerFunc, Func<T, ICommandControlsService, IUIElementAdapter> columnFunc)[] columnDefs, double maxHeightOfDataGrid = double.PositiveInfinity, Action<IDataGridViewAdapter<T>> postCreationAction = null) where T : class
		{
			var newControl = CreateDataGridView<T>(service, columnDefs, maxHeightOfDataGrid);

			postCreationAction?.Invoke(newControl);

			return newControl;
		}

		/// <summary>
		/// Creates a DataGridView with text headers
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="controlsService"></param>
		/// <param name="columnDefs">column width, column width type, header text and cell function of each column</param>
		/// <param name="maxHeightOfDataGrid">The maximum height of the DataGridView control</param>
		/// <param name="postCreationAction">actions after creation</param>
		/// <returns></returns>
		public static IDataGridViewAdapter<T> CreateDataGridView<T>(this ICommandControlsService controlsService, (double columnWidth, CuiDataGridLengthUnitType columnWidthType, string header, Func<T, ICommandControlsService, IUIElementAdapter> columnFunc)[] columnDefs, double maxHeightOfDataGrid, Action<IDataGridViewAdapter<T>> postCreationAction = null) where T : class
		{
			var convertedDefs = columnDefs
				.Select(x => (x.columnWidth, x.columnWidthType, new Func<ICommandControlsService, IUIElementAdapter>(service => service.CreateTextBlock(x.header)), x.columnFunc))
				.ToArray();

			return CreateDataGridView<T>(controlsService, convertedDefs, maxHeightOfDataGrid, postCreationAction);
		}

		/// <summary>
		/// Creates a DataGridView whose rows follow a source list, can be sorted by clicking a column header and filtered
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="controlsService"></param>
		/// <param name="columnDefs">column width, column width type, header function, cell function and comparer of each column</param>
		/// <param name="sourceList">the rows</param>
		/// <param name="dispatcherScheduler">scheduler the grid is updated on</param>
		/// <param name="defaultComparer">order of the rows when no column is sorted</param>
		/// <param name="filterObservable">filter of the rows</param>
		/// <param name="postCreationAction">actions after creation</param>
		/// <returns></returns>
		public static IDataGridViewAdapter<T> CreateDataGridViewWithSortingAndFiltering<T>(this ICommandControlsService controlsService,
			(double columnWidth, CuiDataGridLengthUnitType columnWidthType, Func<ICommandControlsService, IUIElementAdapter> headerFunc, Func<T, ICommandControlsService, IUIElementAdapter> columnFunc, IComparer<T> comparer)[] columnDefs,
			ISourceList<T> sourceList, IScheduler dispatcherScheduler, IComparer<T> defaultComparer, IObservable<Func<T, bool>> filterObservable,
			Action<IDataGridViewAdapter<T>> postCreationAction = null) where T : class, INotifyPropertyChanged
		{
			var downArrow = "DOWN_ARROW";
			var upArrow = "UP_ARROW";

			filterObservable ??= new BehaviorSubject<Func<T, bool>>(x => true);

			var headerUpdateSubject = new Subject<(string key, string text)>();

			defaultComparer ??= Comparer<T>.Create((x, y) => 0);

			var comparerSubject = new BehaviorSubject<IComparer<T>>(defaultComparer);

			var changes = sourceList.Connect();

			var comparerDictionary = columnDefs
				.Select((x, i) => (column: x, index: i))
				.ToDictionary(x => x.index.ToString(), x => x.column.comparer);

			var headerClickSubject = new Subject<string>();
			var previousHeaderClicked = string.Empty;

			headerClickSubject.Subscribe(key =>
			{
				if (previousHeaderClicked == null)
				{
					comparerSubject.OnNext(defaultComparer);

					foreach (var entry in comparerDictionary)
					{
						headerUpdateSubject.OnNext((entry.Key, string.Empty));
					}

					previousHeaderClicked = string.Empty;
					return;
				}

				if (key != previousHeaderClicked)
				{
					comparerSubject.OnNext(comparerDictionary[key] ?? defaultComparer);

					foreach (var entry in comparerDictionary)
					{
						headerUpdateSubject.OnNext((entry.Key, entry.Key == key ? downArrow : string.Empty));
					}

					previousHeaderClicked = key;
					return;
				}

				var columnComparer = comparerDictionary[key] ?? defaultComparer;

				comparerSubject.OnNext(Comparer<T>.Create((x, y) => columnComparer.Compare(y, x)));

				foreach (var entry in comparerDictionary)
				{
					headerUpdateSubject.OnNext((entry.Key, entry.Key == key ? upArrow : string.Empty));
				}

				previousHeaderClicked = null;
			});

			changes
				.AutoRefresh()
				.Filter(filterObservable)
				.Sort(comparerSubject)
				.Bind(out ReadOnlyObservableCollection<T> data)
				.DisposeMany()
				.Subscribe();

			IUIElementAdapter CreateHeader(ICommandControlsService service, Func<ICommandControlsService, IUIElementAdapter> headerFunc, string key)
			{
				return service.CreateDockLayout(true,
				(CuiDock.Left, x =>
				{
					var header = headerFunc(x);

					header.OnMouseDownAction += (_ => headerClickSubject.OnNext(key));

					return header;
				}),
				(CuiDock.Right, x => CreateTextBlock(x, string.Empty, adapter =>
				{
					adapter.MarginConfig = CuiMarginConfig.Thin;

					headerUpdateSubject
						.Where(update => update.key == key)
						.Subscribe(update => adapter.Text = update.text);
				})));
			}

			var convertedDefs = columnDefs
				.Select((x, i) => (x.columnWidth, x.columnWidthType, new Func<ICommandControlsService, IUIElementAdapter>(service => CreateHeader(service, x.headerFunc, i.ToString())), x.columnFunc))
				.ToArray();

			var grid = CreateDataGridView<T>(controlsService, convertedDefs, double.PositiveInfinity);

			postCreationAction?.Invoke(grid);

			BindTo(grid, data, dispatcherScheduler);

			return grid;
		}

		/// <summary>
		/// Creates a DataGridView with text headers whose rows follow a source list, can be sorted by clicking a column header and filtered
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="controlsService"></param>
		/// <param name="columnDefs">column width, column width type, header text, cell function and comparer of each column</param>
		/// <param name="sourceList">the rows</param>
		/// <param name="dispatcherScheduler">scheduler the grid is updated on</param>
		/// <param name="defaultComparer">order of the rows when no column is sorted</param>
		/// <param name="filterObservable">filter of the rows</param>
		/// <param name="postCreationAction">actions after creation</param>
		/// <returns></returns>
		public static IDataGridViewAdapter<T> CreateDataGridViewWithSortingAndFiltering<T>(this ICommandControlsService controlsService,
			(double columnWidth, CuiDataGridLengthUnitType columnWidthType, string header, Func<T, ICommandControlsService, IUIElementAdapter> columnFunc, IComparer<T> comparer)[] columnDefs,
			ISourceList<T> sourceList, IScheduler dispatcherScheduler, IComparer<T> defaultComparer, IObservable<Func<T, bool>> filterObservable,
			Action<IDataGridViewAdapter<T>> postCreationAction = null) where T : class, INotifyPropertyChanged
		{
			var convertedDefs = columnDefs
				.Select(x => (x.columnWidth, x.columnWidthType, new Func<ICommandControlsService, IUIElementAdapter>(service => CreateTextBlock(service, x.header, adapter =>
				{
					adapter.MarginConfig = CuiMarginConfig.Thin;
				})), x.columnFunc, x.comparer))
				.ToArray();

			return CreateDataGridViewWithSortingAndFiltering<T>(controlsService, convertedDefs, sourceList, dispatcherScheduler, defaultComparer, filterObservable, postCreationAction);
		}

		/// <summary>
		/// Creates a DataGridView with text headers whose rows follow a source list
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="controlsService"></param>
		/// <param name="columnDefs">column width, column width type, header text and cell function of each column</param>
		/// <param name="sourceList">the rows</param>
		/// <param name="dispatcherScheduler">scheduler the grid is updated on</param>
		/// <param name="postCreationAction">actions after creation</param>
		/// <returns></returns>
		public static IDataGridViewAdapter<T> CreateDataGridViewWithSourceList<T>(this ICommandControlsService controlsService, (double columnWidth, CuiDataGridLengthUnitType columnWidthType, string header, Func<T, ICommandControlsService, IUIElementAdapter> columnFunc)[] columnDefs, ISourceList<T> sourceList, IScheduler dispatcherScheduler, Action<IDataGridViewAdapter<T>> postCreationAction = null) where T : class
		{
			var convertedDefs = columnDefs
				.Select(x => (x.columnWidth, x.columnWidthType, new Func<ICommandControlsService, IUIElementAdapter>(service => service.CreateTextBlock(x.header)), x.columnFunc))
				.ToArray();

			return CreateDataGridViewWithSourceList<T>(controlsService, convertedDefs, sourceList, dispatcherScheduler, postCreationAction);
		}

		/// <summary>
		/// Creates a DataGridView whose rows follow a source list
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="controlsService"></param>
		/// <param name="columnDefs">column width, column width type, header function and cell function of each column</param>
		/// <param name="sourceList">the rows</param>
		/// <param name="dispatcherScheduler">scheduler the grid is updated on</param>
		/// <param name="postCreationAction">actions after creation</param>
		/// <returns></returns>
		public static IDataGridViewAdapter<T> CreateDataGridViewWithSourceList<T>(this ICommandControlsService controlsService, (double columnWidth, CuiDataGridLengthUnitType columnWidthType, Func<ICommandControlsService, IUIElementAdapter> headerFunc, Func<T, ICommandControlsService, IUIElementAdapter> columnFunc)[] columnDefs, ISourceList<T> sourceList, IScheduler dispatcherScheduler, Action<IDataGridViewAdapter<T>> postCreationAction = null) where T : class
		{
			var grid = CreateDataGridView<T>(controlsService, columnDefs, double.PositiveInfinity, postCreationAction);

			sourceList.Connect()
				.Bind(out ReadOnlyObservableCollection<T> data)
				.DisposeMany()
				.Subscribe();

			BindTo(grid, data, dispatcherScheduler);

			return grid;
		}

		/// <summary>
		/// Keeps the rows of a DataGridView in step with an observable collection
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="grid"></param>
		/// <param name="data">the rows</param>
		/// <param name="dispatcherScheduler">scheduler the grid is updated on</param>
		public static void BindTo<T>(this IDataGridViewAdapter<T> grid, ReadOnlyObservableCollection<T> data, IScheduler dispatcherScheduler)
		{
			grid.Items = data.ToArray();

			INotifyCollectionChanged obsCollection = data;

			Observable.FromEventPattern<NotifyCollectionChangedEventHandler, NotifyCollectionChangedEventArgs>(
					handler => obsCollection.CollectionChanged += handler,
					handler => obsCollection.CollectionChanged -= handler)
				.ObserveOn(dispatcherScheduler)
				.Subscribe(change =>
				{
					var args = change.EventArgs;

					if (args.Action == NotifyCollectionChangedAction.Reset)
					{
						grid.Items = (change.Sender as IEnumerable<T>)?.ToArray() ?? Array.Empty<T>();
						return;
					}

					if (args.Action == NotifyCollectionChangedAction.Remove)
					{
						foreach (var item in args.OldItems.OfType<T>())
						{
							grid.RemoveItem(item);
						}
					}
					else if (args.Action == NotifyCollectionChangedAction.Add)
					{
						foreach (var item in args.NewItems.OfType<T>())
						{
							if (grid.Items.Length > args.NewStartingIndex && Equals(grid.Items[args.NewStartingIndex], item))
							{
								return;
							}

							grid.InsertItem(args.NewStartingIndex, item);
						}
					}
					else if (args.Action == NotifyCollectionChangedAction.Move)
					{
						foreach (var item in args.OldItems.OfType<T>())
						{
							grid.RemoveItem(item);
						}

						foreach (var item in args.NewItems.OfType<T>())
						{
							grid.InsertItem(args.NewStartingIndex, item);
						}
					}
					else
					{
						grid.Items = Array.Empty<T>();
					}
				});
		}

		#endregion
		#region        ScrollViewer

		/// <summary>
		/// Creates a ScrollViewer containing the specified content
		/// </summary>
		/// <param name="service"></param>
		/// <param name="contentFunc">Function to acquire the content the ScrollViewer will contain</param>
		/// <param name="horizontalScrollBarVisibility">The Horizontal ScrollBar Visibility</param>
		/// <param name="verticalScrollBarVisibility">The Vertical ScrollBar Visibility</param>
		/// <param name="postCreationAction">actions after creation</param>
		/// <returns>A ScrollViewer containing the specified content</returns>
		public static IScrollViewerAdapter CreateScrollViewer(this ICommandControlsService service, Func<ICommandControlsService, IUIElementAdapter> contentFunc,
			CuiScrollBarVisibility horizontalScrollBarVisibility = CuiScrollBarVisibility.Auto, CuiScrollBarVisibility verticalScrollBarVisibility = CuiScrollBarVisibility.Auto, Action<IScrollViewerAdapter> postCreationAction = null)
		{
			var newControl = service.CreateScrollViewer(contentFunc, horizontalScrollBarVisibility, verticalScrollBarVisibility);

			postCreationAction?.Invoke(newControl);

			return newControl;
		}

		#endregion
		#region        TreeView 

		/// <summary>
		/// Creates a TreeView containing the specified content
		/// </summary>
		/// <typeparam name="T">the Main type the TreeView will control</typeparam>
		/// <typeparam name="TLeaf">the type of secondary sub-items</typeparam>
		/// <param name="service"></param>
		/// <param name="theObject">the root object for the TreeView</param>
		/// <param name="rootContentFunc"></param>
		/// <param name="leavesFunc">provides child items</param>
		/// <param name="leafContent">function to create view of child items or leaves</param>
		/// <param name="postCreationAction">actions after creation</param>
		/// <returns>ITreeViewAdapter</returns>
		public static ITreeViewAdapter<T, TLeaf> CreateTreeView<T, TLeaf>(this ICommandControlsService service, T theObject,
			Func<ICommandControlsService, IUIElementAdapter> rootContentFunc, Func<T, TLeaf[]> leavesFunc, Func<ICommandControlsService, TLeaf, ITreeViewItem<TLeaf>> leafContent, Action<ITreeViewAdapter<T, TLeaf>> postCreationAction = null)
		{
			IScrollViewerAdapter scrollViewer = null;

			service.CreateBorder(controlsService => CreateScrollViewer(controlsService, _ => null, CuiScrollBarVisibility.Auto, CuiScrollBarVisibility.Auto, siVerticalTreeViewItem =>
			{
				scrollViewer = siVerticalTreeViewItem;
			}),
			CuiBorderConfig.Thin);

			var controller = new TreeViewController<T, TLeaf>(scrollViewer, mainItem =>
			{
				return itemControlsService =>
				{
					return CreateTreeViewItem(itemControlsService, mainItem, rootContentFunc, leavesFunc(mainItem), leafContent);
				};
			}){ RootItem = theObject };

			postCreationAction?.Invoke(controller);

			return controller;
		}

		/// <summary>
		/// Create an expandable TreeViewItem with child items
		/// </summary>
		/// <param name="service"></param>
		/// <param name="theObject">the root object for the TreeView</param>
		/// <param name="contentFunc"></param>
		/// <param name="leaves">the child items of the TreeView</param>
		/// <param name="leafContent">function to create view of child items or leaves</param>
		/// <param name="postCreationAction">actions after creation</param>
		/// <param name="expandedExpanderContentFunc">function to produce UI content representing the expanded state</param>
		/// <param name="collapsedExpanderContentFunc">function to produce UI content representing the collapsed state</param>
		/// <returns>ITreeViewItemAdapter</returns>
		public static ITreeViewItem<T, TLeaf> CreateTreeViewItem<T, TLeaf>(this ICommandControlsService service, T theObject,
			Func<ICommandControlsService, IUIElementAdapter> contentFunc, TLeaf[] leaves, Func<ICommandControlsService, TLeaf, ITreeViewItem<TLeaf>> leafContent, Action<ITreeViewItem<T, TLeaf>> postCreationAction = null, 
			Func<ICommandControlsService, IUIElementAdapter> expandedExpanderContentFunc = null,
			Func<ICommandControlsService, IUIElementAdapter> collapsedExpanderContentFunc = null)
		{
			IUIElementAdapter itemUi = null;
			IGridLayoutAdapter expanderUi = null;
			TreeViewItem<T, TLeaf> treeViewItem = null;

			expandedExpanderContentFunc ??= controlsService => controlsService.CreatePath(CommandsDialogResources.DownArrowGeometry, CuiShapeStyle.Normal);

			collapsedExpanderContentFunc ??= controlsService => controlsService.CreatePath(CommandsDialogResources.UpArrowGeometry, CuiShapeStyle.Selected);

			List<ITreeViewItem<TLeaf>> leafUis = new List<ITreeViewItem<TLeaf>>();

			var columnDefinitions = new[] { (1, CuiGridDistanceUnit.Auto), (1, CuiGridDistanceUnit.Star) };

			var rowDefinitions = Enumerable.Range(0, leaves.Length + 1).Select(_ => (1, CuiGridDistanceUnit.Auto)).ToArray();

			var controlFuncs = leaves
				.Select((leaf, i) => (i + 1, 1, new Func<ICommandControlsService, IUIElementAdapter>(controlsService =>
				{
					var leafUi = leafContent(controlsService, leaf);

					leafUis.Add(leafUi);

					return leafUi;
				})))
				.Append((0, 1, new Func<ICommandControlsService, IUIElementAdapter>(controlsService =>
				{
					itemUi = contentFunc(controlsService);
					return itemUi;
				})))
				.Append((0, 0, new Func<ICommandControlsService, IUIElementAdapter>(controlsService => CreateGrid(controlsService, new[] { expandedExpanderContentFunc, collapsedExpanderContentFunc }, ControllerSpecifiedGridLayoutAdapter =>
				{
					expanderUi = ControllerSpecifiedGridLayoutAdapter;

					expanderUi.OnMouseClickAction += (_ =>
					{
						treeViewItem.IsExpanded = !treeViewItem.IsExpanded;
					});
				}))))
				.ToArray();

			CreateGrid(service, columnDefinitions, rowDefinitions, adapter =>
			{
				adapter.ColorScheme = CuiColorScheme.Control;
			}, controlFuncs).ColorScheme = CuiColorScheme.Control;

			treeViewItem = new TreeViewItem<T, TLeaf>(theObject, itemUi);

			treeViewItem.Children = leafUis.ToArray();

			treeViewItem.OnIsVisibleChangedAction += (a =>
			{
				expanderUi.Visibility = a.Visibility;

				Adjust(expanderUi, treeViewItem);
			});

			treeViewItem.OnIsExpandedChangedAction += (_ => Adjust(expanderUi, treeViewItem));

			Adjust(expanderUi, treeViewItem);

			postCreationAction?.Invoke(treeViewItem);

			return treeViewItem;
		}

		private static void Adjust<T, TLeaf>(IGridLayoutAdapter expanderUi, TreeViewItem<T, TLeaf> treeViewItem)
		{
			var isVisible = treeViewItem.Visibility == CuiVisibility.Visible;

			expanderUi.Children[0].Visibility = isVisible && treeViewItem.IsExpanded ? CuiVisibility.Visible : isVisible ? CuiVisibility.Hidden : CuiVisibility.Collapsed;
			expanderUi.Children[1].Visibility = isVisible && !treeViewItem.IsExpanded ? CuiVisibility.Visible : isVisible ? CuiVisibility.Hidden : CuiVisibility.Collapsed;
		}

		/// <summary>
		/// Create a TreeViewItem
		/// </summary>
		/// <param name="service"></param>
		/// <param name="theObject">If the TreeViewItem has no Children this is the main object the TreeViewItem is associated with</param>
		/// <param name="contentFunc">function to create UI elements</param>
		/// <returns>ITreeViewItemAdapter</returns>
		public static ITreeViewItem<T> CreateTreeViewItem<T>(this ICommandControlsService service, T theObject, Func<ICommandControlsService, IUIElementAdapter> contentFunc)
		{
			IGridLayoutAdapter grid = null;
			TreeViewItem<T> item = null;

			var r = CreateGrid(service, contentFunc, controllerSpecifiedGridAdapter =>
			{
				grid = controllerSpecifiedGridAdapter;

				grid.OnMouseClickAction += (_ =>
				{
					item.IsSelected = !item.IsSelected;
				});
			});

			item = new TreeViewItem<T>(theObject, r);

			item.OnIsSelectedChanged += (i =>
			{
				grid.ColorScheme = i.IsSelected ? CuiColorScheme.SelectedControl : CuiColorScheme.Default;
			});

			return item;
		}

		#endregion       
		#region        SliderControl

		/// <summary>
		/// Create A SliderControl
		/// </summary>
		/// <param name="service"></param>
		/// <param name="minValue"></param>
		/// <param name="maxValue"></param>
		/// <param name="value"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static ISliderControlAdapter CreateSliderControl(this ICommandControlsService service, double minValue, double maxValue, double value, Action<ISliderControlAdapter> postCreationAction)
		{
			var newControl = service.CreateSliderControl(minValue, maxValue, value, CuiOrientation.Horizontal);

			postCreationAction(newControl);

			return newControl;
		}

		#endregion  
		#region        GroupBox

		/// <summary>
		/// Create an Non-Expanding ControlGroup
		/// </summary>
		/// <param name="service"></param>
		/// <param name="header"></param>
		/// <param name="contentFunc"></param>
		/// <returns></returns>
		public static IUIElementAdapter CreateNonExpandingControlGroup(this ICommandControlsService service, string header, Func<ICommandControlsService, IUIElementAdapter> contentFunc)
		{
			void headerAdapterSetup(ILabelAdapter adapter)
			{
				adapter.IsBold = true;

				adapter.MarginConfig = CuiMarginConfig.Thin;
			}

			return CreateNonExpandingControlGroup(service, controlsService => controlsService.CreateLabel(header, headerAdapterSetup), contentFunc);
		}

		/// <summary>
		/// Create an Non-Expanding ControlGroup
		/// </summary>
		/// <param name="service"></param>
		/// <param name="headerFunc"></param>
		/// <param name="contentFunc"></param>
		/// <returns></returns>
		public static IUIElementAdapter CreateNonExpandingControlGroup(this ICommandControlsService service, Func<ICommandControlsService, IUIElementAdapter> headerFunc, Func<ICommandControlsService, IUIElementAdapter> contentFunc)
		{
			var dockLayout = service.CreateDockLayout(true,
			(CuiDock.Top, x => CreateGrid(x, headerFunc, adapter =>
			{
				adapter.ColorScheme = CuiColorScheme.ControlDark;

				adapter.MarginConfig = CuiMarginConfig.Thin;
			})),
			(CuiDock.Bottom, x =>
			{
				var controlUi = contentFunc(x);

				controlUi.MarginConfig = CuiMarginConfig.Thin;

				return controlUi;
			}));

			dockLayout.MarginConfig = CuiMarginConfig.Thin;

			return dockLayout;
		}

		/// <summary>
		/// Create a GroupBox with a text header
		/// </summary>
		/// <param name="controlsService"></param>
		/// <param name="header">header text, no header when empty</param>
		/// <param name="contentFunc"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static IGroupBoxAdapter CreateGroupBox(this ICommandControlsService controlsService, string header, Func<ICommandControlsService, IUIElementAdapter> contentFunc, Action<IGroupBoxAdapter> postCreationAction = null)
		{
			if (string.IsNullOrEmpty(header))
			{
				return CreateGroupBox(controlsService, _ => null, contentFunc, postCreationAction);
			}

			return CreateGroupBox(controlsService, service => service.CreateTextBlock(header), contentFunc, postCreationAction);
		}

		#endregion

		#region        ControlFactoryEx

		/// <summary>
		/// Create a CommandTool
		/// </summary>
		/// <param name="service"></param>
		/// <param name="key"></param>
		/// <param name="caption"></param>
		/// <param name="imageName"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static ICommandTool CreateCommandTool<T>(this ICommandControlsService service, string key, string caption, string imageName, Action<T> postCreationAction) where T : ICommandTool
		{
			var newControl = service.CreateCommandTool<T>(key, caption, imageName);

			postCreationAction?.Invoke((T)newControl);

			return newControl;
		}

		/// <summary>
		/// Create a CustomControl
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="service"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static IUICustomControl<T> CreateCustomControl<T>(this ICommandControlsService service, Action<IUICustomControl<T>> postCreationAction = null) where T : class, ICustomControl
		{
			var newControl = service.CreateCustomControl<T>();

			postCreationAction?.Invoke(newControl);

			return newControl;
		}

		/// <summary>
		/// Create a StackLayout
		/// </summary>
		/// <param name="service"></param>
		/// <param name="orientation"></param>
		/// <param name="postCreationAction"></param>
		/// <param name="orderedControls"></param>
		/// <returns></returns>
		public static IStackLayoutAdapter CreateStackLayout(this ICommandControlsService service, CuiOrientation orientation, Action<IStackLayoutAdapter> postCreationAction = default, params Func<ICommandControlsService, IUIElementAdapter>[] orderedControls)
		{
			var newControl = service.CreateStackLayout(orientation, orderedControls);

			postCreationAction?.Invoke(newControl);

			return newControl;
		}

		/// <summary>
		/// Create a StackLayout
		/// </summary>
		/// <param name="controlsService"></param>
		/// <param name="orientation"></param>
		/// <param name="orderedControls"></param>
		/// <returns></returns>
		public static IStackLayoutAdapter CreateStackLayout(this ICommandControlsService controlsService, CuiOrientation orientation, params Func<ICommandControlsService, IUIElementAdapter>[] orderedControls)
		{
			return CreateStackLayout(controlsService, orientation, (Action<IStackLayoutAdapter>)null, orderedControls);
		}

		/// <summary>
		/// Create a function building a vertical StackLayout for a tooltip
		/// </summary>
		/// <param name="contentFuncs"></param>
		/// <returns></returns>
		public static Func<ICommandControlsService, IStackLayoutAdapter> CreateStackLayoutForTooltip(this Func<ICommandControlsService, IUIElementAdapter>[] contentFuncs)
		{
			return controlsService => CreateStackLayout(controlsService, CuiOrientation.Vertical, adapter =>
			{
				adapter.ColorScheme = CuiColorScheme.ToolTip;
				adapter.MarginConfig = CuiMarginConfig.Normal;
			}, contentFuncs);
		}

		/// <summary>
		/// Create a GroupBox
		/// </summary>
		/// <param name="service"></param>
		/// <param name="headerFunc"></param>
		/// <param name="contentFunc"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static IGroupBoxAdapter CreateGroupBox(this ICommandControlsService service, Func<ICommandControlsService, IUIElementAdapter> headerFunc, Func<ICommandControlsService, IUIElementAdapter> contentFunc, Action<IGroupBoxAdapter> postCreationAction = default)
		{
			var newControl = service.CreateGroupBox(headerFunc, contentFunc);

			postCreationAction?.Invoke(newControl);

			return newControl;
		}

		/// <summary>
		/// Create a Grid
		/// </summary>
		/// <param name="service"></param>
		/// <param name="columnDefinitions"></param>
		/// <param name="rowDefinitions"></param>
		/// <param name="postCreationAction"></param>
		/// <param name="controlFuncs"></param>
		/// <returns></returns>
		public static IGridLayoutAdapter CreateGrid(this ICommandControlsService service, (int size, CuiGridDistanceUnit unit)[] columnDefinitions, (int size, CuiGridDistanceUnit unit)[] rowDefinitions, Action<IGridLayoutAdapter> postCreationAction = default, params (int column, int row, Func<ICommandControlsService, IUIElementAdapter> controlFunc)[] controlFuncs)
		{
			var newControl = service.CreateGrid(columnDefinitions, rowDefinitions, controlFuncs);

			postCreationAction?.Invoke(newControl);

			return newControl;
		}

		/// <summary>
		/// Create a Grid
		/// </summary>
		/// <param name="service"></param>
		/// <param name="columnDefinitions"></param>
		/// <param name="rowDefinitions"></param>
		/// <param name="controlFuncs"></param>
		/// <returns></returns>
		public static IGridLayoutAdapter CreateGrid(this ICommandControlsService service, (int size, CuiGridDistanceUnit unit)[] columnDefinitions, (int size, CuiGridDistanceUnit unit)[] rowDefinitions, params (int column, int row, Func<ICommandControlsService, IUIElementAdapter> controlFunc)[] controlFuncs)
		{
			return CreateGrid(service, columnDefinitions, rowDefinitions, (Action<IGridLayoutAdapter>)null, controlFuncs);
		}

		/// <summary>
		/// Create a single cell Grid holding the content
		/// </summary>
		/// <param name="controlsService"></param>
		/// <param name="contentFunc"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static IGridLayoutAdapter CreateGrid(this ICommandControlsService controlsService, Func<ICommandControlsService, IUIElementAdapter> contentFunc, Action<IGridLayoutAdapter> postCreationAction = null)
		{
			return CreateGrid(controlsService, new[] { (1, CuiGridDistanceUnit.Star) }, new[] { (1, CuiGridDistanceUnit.Star) }, postCreationAction, (0, 0, contentFunc));
		}

		/// <summary>
		/// Create a single cell Grid holding all contents on top of each other
		/// </summary>
		/// <param name="controlsService"></param>
		/// <param name="contentFuncs"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static IGridLayoutAdapter CreateGrid(this ICommandControlsService controlsService, Func<ICommandControlsService, IUIElementAdapter>[] contentFuncs, Action<IGridLayoutAdapter> postCreationAction = null)
		{
			return CreateGrid(controlsService, new[] { (1, CuiGridDistanceUnit.Star) }, new[] { (1, CuiGridDistanceUnit.Star) }, postCreationAction, contentFuncs.Select(f => (0, 0, f)).ToArray());
		}

		/// <summary>
		/// Create a TabControl
		/// </summary>
		/// <param name="service"></param>
		/// <param name="tabStripPlacement"></param>
		/// <param name="orderedTabItems"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static ITabControlAdapter CreateTabControl(this ICommandControlsService service, CuiDock tabStripPlacement, Func<ICommandControlsService, ITabItemAdapter>[] orderedTabItems, Action<ITabControlAdapter> postCreationAction = default)
		{
			var newControl = service.CreateTabControl(tabStripPlacement, orderedTabItems);

			postCreationAction?.Invoke(newControl);

			return newControl;
		}

		/// <summary>
		/// Create a TabItem
		/// </summary>
		/// <param name="service"></param>
		/// <param name="headerFunc"></param>
		/// <param name="contentFunc"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static ITabItemAdapter CreateTabItem(this ICommandControlsService service, Func<ICommandControlsService, IUIElementAdapter> headerFunc, Func<ICommandControlsService, IUIElementAdapter> contentFunc, Action<ITabItemAdapter> postCreationAction = default)
		{
			var newControl = service.CreateTabItem(headerFunc, contentFunc);

			postCreationAction?.Invoke(newControl);

			return newControl;
		}

		/// <summary>
		/// Create a TabItem with a text header
		/// </summary>
		/// <param name="controlsService"></param>
		/// <param name="header"></param>
		/// <param name="contentFunc"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static ITabItemAdapter CreateTabItem(this ICommandControlsService controlsService, string header, Func<ICommandControlsService, IUIElementAdapter> contentFunc, Action<ITabItemAdapter> postCreationAction = null)
		{
			return CreateTabItem(controlsService, service => service.CreateTextBlock(header), contentFunc, postCreationAction);
		}

		/// <summary>
		/// Create an Expander
		/// </summary>
		/// <param name="service"></param>
		/// <param name="headerFunc"></param>
		/// <param name="contentFunc"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static IExpanderAdapter CreateExpander(this ICommandControlsService service, Func<ICommandControlsService, IUIElementAdapter> headerFunc, Func<ICommandControlsService, IUIElementAdapter> contentFunc, Action<IExpanderAdapter> postCreationAction = default)
		{
			var newControl = service.CreateExpander(headerFunc, contentFunc);

			postCreationAction?.Invoke(newControl);

			return newControl;
		}

		/// <summary>
		/// Create an Expander with a text header
		/// </summary>
		/// <param name="controlsService"></param>
		/// <param name="header"></param>
		/// <param name="contentFunc"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static IExpanderAdapter CreateExpander(this ICommandControlsService controlsService, string header, Func<ICommandControlsService, IUIElementAdapter> contentFunc, Action<IExpanderAdapter> postCreationAction = null)
		{
			return CreateExpander(controlsService, service => CreateTextBlock(service, header, adapter =>
			{
				adapter.FontStyle = CuiFontStyle.Bold;
			}), contentFunc, postCreationAction);
		}

		#endregion
		#region        ControlFactory	

		/// <summary>
		/// Create a standard button
		/// </summary>
		/// <param name="service"></param>
		/// <param name="caption"></param>
		/// <param name="contentFunc"></param>
		/// <param name="onClickAction"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static IButtonAdapter CreateStandardButton(this ICommandControlsService service, string caption, Func<ICommandControlsService, IUIElementAdapter> contentFunc, ICommand onClickAction, Action<IButtonAdapter> postCreationAction = default)
		{
			var newControl = service.CreateStandardButton(caption, contentFunc, onClickAction);

			postCreationAction?.Invoke(newControl);

			return newControl;
		}

		/// <summary>
		/// Create a standard button showing its text
		/// </summary>
		/// <param name="controlsService"></param>
		/// <param name="content"></param>
		/// <param name="onClickAction"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static IButtonAdapter CreateStandardButton(this ICommandControlsService controlsService, string content, ICommand onClickAction, Action<IButtonAdapter> postCreationAction = null)
		{
			return CreateStandardButton(controlsService, content, service => service.CreateTextBlock(content), onClickAction, postCreationAction);
		}

		/// <summary>
		/// Create a Button
		/// </summary>
		/// <param name="service"></param>
		/// <param name="caption"></param>
		/// <param name="contentFunc"></param>
		/// <param name="onClickAction"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static IButtonAdapter CreateButton(this ICommandControlsService service, string caption, Func<ICommandControlsService, IUIElementAdapter> contentFunc, ICommand onClickAction, Action<IButtonAdapter> postCreationAction = default)
		{
			var newControl = service.CreateButton(caption, contentFunc, onClickAction);

			postCreationAction?.Invoke(newControl);

			return newControl;
		}

		/// <summary>
		/// Create a Button showing its text
		/// </summary>
		/// <param name="controlsService"></param>
		/// <param name="content"></param>
		/// <param name="onClickAction"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static IButtonAdapter CreateButton(this ICommandControlsService controlsService, string content, ICommand onClickAction, Action<IButtonAdapter> postCreationAction = null)
		{
			return CreateButton(controlsService, content, service => CreateTextBlock(service, content, adapter =>
			{
				adapter.MarginConfig = CuiMarginConfig.Thin;
			}), onClickAction, postCreationAction);
		}

		/// <summary>
		/// Create a Button with a caption and a text content
		/// </summary>
		/// <param name="controlsService"></param>
		/// <param name="caption"></param>
		/// <param name="content"></param>
		/// <param name="onClickAction"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static IButtonAdapter CreateButton(this ICommandControlsService controlsService, string caption, string content, ICommand onClickAction, Action<IButtonAdapter> postCreationAction = null)
		{
			return CreateButton(controlsService, caption, service => service.CreateTextBlock(content), onClickAction, postCreationAction);
		}

		/// <summary>
		/// Create a default button
		/// </summary>
		/// <param name="service"></param>
		/// <param name="caption"></param>
		/// <param name="contentFunc"></param>
		/// <param name="onClickAction"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static IButtonAdapter CreateDefaultButton(this ICommandControlsService service, string caption, Func<ICommandControlsService, IUIElementAdapter> contentFunc, ICommand onClickAction, Action<IButtonAdapter> postCreationAction = default)
		{
			var newControl = service.CreateDefaultButton(caption, contentFunc, onClickAction);

			postCreationAction?.Invoke(newControl);

			return newControl;
		}

		/// <summary>
		/// Create a default button showing its text
		/// </summary>
		/// <param name="controlsService"></param>
		/// <param name="content"></param>
		/// <param name="onClickAction"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static IButtonAdapter CreateDefaultButton(this ICommandControlsService controlsService, string content, ICommand onClickAction, Action<IButtonAdapter> postCreationAction = null)
		{
			return CreateDefaultButton(controlsService, content, service => service.CreateTextBlock(content), onClickAction, postCreationAction);
		}

		/// <summary>
		/// Create a cancel button
		/// </summary>
		/// <param name="service"></param>
		/// <param name="caption"></param>
		/// <param name="contentFunc"></param>
		/// <param name="onClickAction"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static IButtonAdapter CreateCancelButton(this ICommandControlsService service, string caption, Func<ICommandControlsService, IUIElementAdapter> contentFunc, ICommand onClickAction, Action<IButtonAdapter> postCreationAction = default)
		{
			var newControl = service.CreateCancelButton(caption, contentFunc, onClickAction);

			postCreationAction?.Invoke(newControl);

			return newControl;
		}

		/// <summary>
		/// Create a cancel button showing its text
		/// </summary>
		/// <param name="controlsService"></param>
		/// <param name="content"></param>
		/// <param name="onClickAction"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static IButtonAdapter CreateCancelButton(this ICommandControlsService controlsService, string content, ICommand onClickAction, Action<IButtonAdapter> postCreationAction = null)
		{
			return CreateCancelButton(controlsService, content, service => service.CreateTextBlock(content), onClickAction, postCreationAction);
		}

		/// <summary>
		/// Create a CheckBox
		/// </summary>
		/// <param name="service"></param>
		/// <param name="contentFunc"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static ICheckBoxAdapter CreateCheckBox(this ICommandControlsService service, Func<ICommandControlsService, IUIElementAdapter> contentFunc, Action<ICheckBoxAdapter> postCreationAction = default)
		{
			var newControl = service.CreateCheckBox(contentFunc);

			postCreationAction?.Invoke(newControl);

			return newControl;
		}

		/// <summary>
		/// Create a CheckBox with a text content
		/// </summary>
		/// <param name="controlsService"></param>
		/// <param name="content"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static ICheckBoxAdapter CreateCheckBox(this ICommandControlsService controlsService, string content = "", Action<ICheckBoxAdapter> postCreationAction = null)
		{
			return CreateCheckBox(controlsService, service => service.CreateTextBlock(content), postCreationAction);
		}

		/// <summary>
		/// Create a CheckBox without content
		/// </summary>
		/// <param name="controlsService"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static ICheckBoxAdapter CreateCheckBox(this ICommandControlsService controlsService, Action<ICheckBoxAdapter> postCreationAction = null)
		{
			return CreateCheckBox(controlsService, service => null, postCreationAction);
		}

		/// <summary>
		/// Create a ComboBox
		/// </summary>
		/// <param name="service"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static IComboBoxAdapter CreateComboBox(this ICommandControlsService service, Action<IComboBoxAdapter> postCreationAction = default)
		{
			var newControl = service.CreateComboBox();

			postCreationAction?.Invoke(newControl);

			return newControl;
		}

		/// <summary>
		/// Create a TextBox
		/// </summary>
		/// <param name="service"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static ITextBoxAdapter CreateTextBox(this ICommandControlsService service, Action<ITextBoxAdapter> postCreationAction = default)
		{
			var newControl = service.CreateTextBox();

			postCreationAction?.Invoke(newControl);

			return newControl;
		}

		/// <summary>
		/// Create a TextBox
		/// </summary>
		/// <param name="service"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static ITextBoxAdapterWithStatusMessage CreateTextBoxWithStatusMessage(this ICommandControlsService service, Action<ITextBoxAdapterWithStatusMessage> postCreationAction = default)
		{
			var newControl = service.CreateTextBoxWithStatusMessage();

			postCreationAction?.Invoke(newControl);

			return newControl;
		}

		/// <summary>
		/// Create a ToggleButton
		/// </summary>
		/// <param name="service"></param>
		/// <param name="contentFunc"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static IToggleButtonAdapter CreateToggleButton(this ICommandControlsService service, Func<ICommandControlsService, IUIElementAdapter> contentFunc, Action<IToggleButtonAdapter> postCreationAction = default)
		{
			var newControl = service.CreateToggleButton(contentFunc);

			postCreationAction?.Invoke(newControl);

			return newControl;
		}

		/// <summary>
		/// Create a ToggleButton with a text content
		/// </summary>
		/// <param name="controlsService"></param>
		/// <param name="content"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static IToggleButtonAdapter CreateToggleButton(this ICommandControlsService controlsService, string content, Action<IToggleButtonAdapter> postCreationAction = null)
		{
			return CreateToggleButton(controlsService, service => service.CreateTextBlock(content), postCreationAction);
		}

		/// <summary>
		/// Create a TextBlock
		/// </summary>
		/// <param name="service"></param>
		/// <param name="text"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static ITextBlockAdapter CreateTextBlock(this ICommandControlsService service, string text, Action<ITextBlockAdapter> postCreationAction = default)
		{
			var newControl = service.CreateTextBlock(text);

			postCreationAction?.Invoke(newControl);

			return newControl;
		}

		/// <summary>
		/// Create a DateTimePicker
		/// </summary>
		/// <param name="service"></param>
		/// <param name="label"></param>
		/// <param name="showSeconds"></param>
		/// <param name="minDateTimeUtc"></param>
		/// <param name="maxDateTimeUtc"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static IDateTimePickerAdapter CreateDateTimePicker(this ICommandControlsService service, string label, bool showSeconds = true, DateTime? minDateTimeUtc = null, DateTime? maxDateTimeUtc = null, Action<IDateTimePickerAdapter> postCreationAction = default)
		{
			var newControl = service.CreateDateTimePicker(label, showSeconds, minDateTimeUtc, maxDateTimeUtc);

			postCreationAction?.Invoke(newControl);

			return newControl;
		}

		/// <summary>
		/// Create a DateTimePicker
		/// </summary>
		/// <param name="service"></param>
		/// <param name="label"></param>
		/// <param name="showSeconds"></param>
		/// <param name="showButtonSpinner"></param>
		/// <param name="minDateTimeUtc"></param>
		/// <param name="maxDateTimeUtc"></param>
		/// <param name="allowTextInput"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static IDateTimePickerAdapter CreateDateTimePicker(this ICommandControlsService service, string label, bool showSeconds = true, bool showButtonSpinner = true, DateTime? minDateTimeUtc = null, DateTime? maxDateTimeUtc = null, bool allowTextInput = true, Action<IDateTimePickerAdapter> postCreationAction = default)
		{
			var newControl = CreateDateTimePicker(service, label, showSeconds, minDateTimeUtc, maxDateTimeUtc, postCreationAction);

			newControl.AllowTextInput = allowTextInput;
			newControl.ShowButtonSpinner = showButtonSpinner;

			return newControl;
		}

		/// <summary>
		/// Create a FilePicker
		/// </summary>
		/// <param name="service"></param>
		/// <param name="label"></param>
		/// <param name="filterTypes"></param>
		/// <param name="multiSelect"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static IFilePickerAdapter CreateFilePicker(this ICommandControlsService service, string label, IEnumerable<(string, string)> filterTypes, bool multiSelect = false, Action<IFilePickerAdapter> postCreationAction = null)
		{
			var newControl = service.CreateFilePicker(label, filterTypes, multiSelect);

			postCreationAction?.Invoke(newControl);

			return newControl;
		}

		/// <summary>
		/// Create a PropertyGrid
		/// </summary>
		/// <param name="service"></param>
		/// <param name="selectedObjects"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static IPropertyGridOrigAdapter CreatePropertyGrid(this ICommandControlsService service, object[] selectedObjects, Action<IPropertyGridOrigAdapter> postCreationAction)
		{
			var newControl = service.CreatePropertyGrid(selectedObjects);

			postCreationAction?.Invoke(newControl);

			return newControl;
		}

		/// <summary>
		/// Create an Image from a bitmap
		/// </summary>
		/// <param name="service"></param>
		/// <param name="image"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static IImageElementAdapter CreateImage(this ICommandControlsService service, IRasterBitmap image, Action<IImageElementAdapter> postCreationAction = null)
		{
			var newControl = service.CreateImage(image);

			postCreationAction?.Invoke(newControl);

			return newControl;
		}

		/// <summary>
		/// Create an Image from a file
		/// </summary>
		/// <param name="service"></param>
		/// <param name="fileName"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static IImageElementAdapter CreateImage(this ICommandControlsService service, string fileName, Action<IImageElementAdapter> postCreationAction = null)
		{
			var newControl = service.CreateImage(fileName);

			postCreationAction?.Invoke(newControl);

			return newControl;
		}

		#endregion
		#region        Binding

		/// <summary>
		/// Binds the text of a TextBox to a string property in both directions
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="textBox"></param>
		/// <param name="target"></param>
		/// <param name="property"></param>
		public static void BindTo<T>(this ITextBoxAdapter textBox, T target, Expression<Func<T, string>> property)
		{
			var memberExpression = (MemberExpression)property.Body;
			var prop = (PropertyInfo)memberExpression.Member;

			textBox.OnTextChangedAction += () => prop.SetValue(target, textBox.Text);

			target.WhenAnyValue(property)
				.Where(value => !Equals(value, textBox.Text))
				.Subscribe(value => textBox.Text = value);
		}

		/// <summary>
		/// Shows a string property in a TextBlock
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="textBlock"></param>
		/// <param name="target"></param>
		/// <param name="property"></param>
		public static void BindTo<T>(this ITextBlockAdapter textBlock, T target, Expression<Func<T, string>> property)
		{
			target.WhenAnyValue(property)
				.Where(value => !Equals(value, textBlock.Text))
				.Subscribe(value => textBlock.Text = value);
		}

		/// <summary>
		/// Binds the checked state of a CheckBox to a property in both directions
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <typeparam name="TOut"></typeparam>
		/// <param name="checkBox"></param>
		/// <param name="target"></param>
		/// <param name="property"></param>
		public static void BindTo<T, TOut>(this ICheckBoxAdapter checkBox, T target, Expression<Func<T, TOut>> property)
		{
			var memberExpression = (MemberExpression)property.Body;
			var prop = (PropertyInfo)memberExpression.Member;

			checkBox.OnIsCheckedChangedAction += () => prop.SetValue(target, checkBox.IsChecked);

			target.WhenAnyValue(property)
				.Where(value => !Equals(value, checkBox.IsChecked))
				.Subscribe(value => checkBox.IsChecked = (object)value as bool?);
		}

		/// <summary>
		/// Binds the checked state of a RadioButton to a boolean property in both directions
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="radioButton"></param>
		/// <param name="target"></param>
		/// <param name="property"></param>
		public static void BindTo<T>(this IRadioButtonAdapter radioButton, T target, Expression<Func<T, bool>> property)
		{
			var memberExpression = (MemberExpression)property.Body;
			var prop = (PropertyInfo)memberExpression.Member;

			radioButton.OnCheckedAction += () => prop.SetValue(target, true);

			radioButton.OnUnCheckedAction += () => prop.SetValue(target, false);

			target.WhenAnyValue(property)
				.Where(value => !Equals(value, radioButton.IsChecked))
				.Subscribe(value => radioButton.IsChecked = value);
		}

		/// <summary>
		/// Binds the selected index of a ComboBox to an integer property in both directions
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="comboBox"></param>
		/// <param name="target"></param>
		/// <param name="property"></param>
		public static void BindTo<T>(this IComboBoxAdapter comboBox, T target, Expression<Func<T, int>> property)
		{
			var memberExpression = (MemberExpression)property.Body;
			var prop = (PropertyInfo)memberExpression.Member;

			comboBox.OnSelectedIndexChangedAction += () => prop.SetValue(target, comboBox.SelectedIndex);

			target.WhenAnyValue(property)
				.Where(value => !Equals(value, comboBox.SelectedIndex))
				.Subscribe(value => comboBox.SelectedIndex = value);
		}

		/// <summary>
		/// Binds the selected item of a ComboBox to a property in both directions
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <param name="comboBox"></param>
		/// <param name="target"></param>
		/// <param name="property"></param>
		public static void BindTo<T>(this IComboBoxAdapter comboBox, T target, Expression<Func<T, object>> property)
		{
			var memberExpression = (MemberExpression)property.Body;
			var prop = (PropertyInfo)memberExpression.Member;

			comboBox.OnSelectedIndexChangedAction += () => prop.SetValue(target, comboBox.SelectedItem);

			target.WhenAnyValue(property)
				.Where(value => !Equals(value, comboBox.SelectedItem))
				.Subscribe(value => comboBox.SelectedItem = value);
		}

		/// <summary>
		/// Binds the value of a CustomControl to a property in both directions
		/// </summary>
		/// <typeparam name="T"></typeparam>
		/// <typeparam name="TControl"></typeparam>
		/// <typeparam name="TValueType"></typeparam>
		/// <param name="control"></param>
		/// <param name="target"></param>
		/// <param name="property"></param>
		/// <param name="valueFunc">reads the value from the control</param>
		/// <param name="setValueAction">writes the value to the control</param>
		public static void BindTo<T, TControl, TValueType>(this IUICustomControl<TControl> control, T target, Expression<Func<T, TValueType>> property, Func<TControl, TValueType> valueFunc, Action<TControl, TValueType> setValueAction) where TControl : ICustomControl
		{
			var memberExpression = (MemberExpression)property.Body;
			var prop = (PropertyInfo)memberExpression.Member;

			var customControl = control.Control;

			customControl.ValueChanged += (sender, args) => prop.SetValue(target, valueFunc(control.Control));

			target.WhenAnyValue(property)
				.Where(value => !Equals(value, valueFunc(control.Control)))
				.Subscribe(value => setValueAction(control.Control, value));
		}

		#endregion
		#region        IControlFactory	

		/// <summary>
		/// Create a label
		/// </summary>
		/// <param name="service"></param>
		/// <param name="labelText"></param>
		/// <returns></returns>
		public static ILabelAdapter CreateLabel(this ICommandControlsService service, string labelText, Action<ILabelAdapter> postCreationAction = default)
		{
			return service.CreateLabel(controlsService => controlsService.CreateTextBlock(labelText), postCreationAction);
		}

		/// <summary>
		/// Create a label
		/// </summary>
		/// <param name="service"></param>
		/// <param name="contentFunc"></param>
		/// <returns></returns>
		public static ILabelAdapter CreateLabel(this ICommandControlsService service, Func<ICommandControlsService, IUIElementAdapter> contentFunc, Action<ILabelAdapter> postCreationAction = default)
		{
			var newControl = service.CreateLabel(contentFunc);

			postCreationAction?.Invoke(newControl);

			return newControl;
		}

		/// <summary>
		/// Create a combined label and control with based off StackLayoutController
		/// </summary>
		/// <param name="service"></param>
		/// <param name="labelText"></param>
		/// <param name="controlFunc"></param>
		/// <returns></returns>
		public static IUIElementAdapter CreateLabeledControl(this ICommandControlsService service, string labelText, Func<ICommandControlsService, IUIElementAdapter> controlFunc)
		{
			return CreateStackLayout(service, CuiOrientation.Vertical,
			adapter =>
			{
				adapter.MarginConfig = CuiMarginConfig.Thin;
			},
			controlsService => controlsService.CreateLabel(labelText, labelAdapter => { labelAdapter.MarginConfig = CuiMarginConfig.Thick; }),
			controlFunc);
		}

		/// <summary>
		/// Adds an index to the columnDefs
		/// </summary>
		/// <param name="columnDefs"></param>
		/// <returns>columnDefs with index key</returns>
		public static (double ColumnWidth, CuiDataGridLengthUnitType ColumnWidthType, string header, Func<ICommandControlsService, IUIElementAdapter> view, Func<T, ICommandControlsService, IUIElementAdapter> columnFunc)[] AddKey<T>(this IEnumerable<(double ColumnWidth, CuiDataGridLengthUnitType ColumnWidthType, Func<ICommandControlsService, IUIElementAdapter> headerFunc, Func<T, ICommandControlsService, IUIElementAdapter> columnFunc)> columnDefs)
		{
			return columnDefs.Select((x,i) => (x.ColumnWidth, x.ColumnWidthType, i.ToString(), x.headerFunc, x.columnFunc)).ToArray();
		}

		/// <summary>
		/// Create a RadioButton
		/// </summary>
		/// <param name="service"></param>
		/// <param name="groupName"></param>
		/// <param name="contentFunc"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static IRadioButtonAdapter CreateRadioButton(this ICommandControlsService service, string groupName, Func<ICommandControlsService, IUIElementAdapter> contentFunc, Action<IRadioButtonAdapter> postCreationAction)
		{
			var newControl = service.CreateRadioButton(groupName, contentFunc);

			postCreationAction?.Invoke(newControl);

			return newControl;
		}

		/// <summary>
		/// Create a RadioButton
		/// </summary>
		/// <param name="service"></param>
		/// <param name="groupName"></param>
		/// <param name="caption"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static IRadioButtonAdapter CreateRadioButton(this ICommandControlsService service, string groupName, string caption, Action<IRadioButtonAdapter> postCreationAction = default)
		{
			return service.CreateRadioButton(groupName, controlsService => controlsService.CreateTextBlock(caption), postCreationAction);
		}

		#endregion
		#region        GridSplitter

		/// <summary>
		/// Create a VerticalGridSplitter
		/// </summary>
		/// <param name="service"></param>
		/// <param name="colorScheme">CuiColorScheme</param>
		/// <returns></returns>
		public static IGridSplitter CreateVerticalGridSplitter(this ICommandControlsService service, CuiColorScheme colorScheme)
		{
			var r = service.CreateVerticalGridSplitter();

			r.ColorScheme = colorScheme;

			return r;
		}

		/// <summary>
		/// Create a HorizontalGridSplitter
		/// </summary>
		/// <param name="service"></param>
		/// <param name="colorScheme"></param>
		/// <returns></returns>
		public static IGridSplitter CreateHorizontalGridSplitter(this ICommandControlsService service, CuiColorScheme colorScheme)
		{
			var r = service.CreateHorizontalGridSplitter();

			r.ColorScheme = colorScheme;

			return r;
		}

		#endregion

		#region        Window

		/// <summary>
		/// Creates a Border
		/// </summary>
		/// <param name="service"></param>
		/// <param name="contentFunc">Function to acquire the content the Border will contain</param>
		/// <param name="borderConfig"></param>
		/// <param name="postCreationAction"></param>
		/// <returns>A Border containing the Specified content</returns>
		public static IBorderAdapter CreateBorder(this ICommandControlsService service, Func<ICommandControlsService, IUIElementAdapter> contentFunc, CuiBorderConfig borderConfig, Action<IBorderAdapter> postCreationAction)
		{
			var r = service.CreateBorder(contentFunc, borderConfig);

			postCreationAction?.Invoke(r);

			return r;
		}

		/// <summary>
		/// Create A Window
		/// </summary>
		/// <param name="service"></param>
		/// <param name="contentFunc"></param>
		/// <param name="postCreationAction"></param>
		/// <returns></returns>
		public static IWindowAdapter CreateWindow(this ICommandControlsService service, Func<ICommandControlsService, IUIElementAdapter> contentFunc, Action<IWindowAdapter> postCreationAction)
		{
			var newControl = service.CreateWindow(contentFunc);

			postCreationAction?.Invoke(newControl);

			return newControl;
		}

		/// <summary>
		/// Create Window
		/// </summary>
		/// <param name="service"></param>
		/// <param name="title">The window title that appears in the header along with icon.</param>
		/// <param name="icon">The window icon that appears in the header along with the window title.</param>
		/// <param name="contentFunc">The window conent/content.</param>
		/// <param name="postCreationAction">Callback that allows for window customization.</param>
		/// <param name="actionButtonsFuncs">List of action buttons like OK, Cancel, Delete etc.</param>
		/// <returns>Window created based on input parameters.</returns>
		public static IWindowAdapter CreateWindow(this ICommandControlsService service, string title, string icon,
			Func<ICommandControlsService, IUIElementAdapter> contentFunc, Action<IWindowAdapter> postCreationAction,
			params Func<ICommandControlsService, IButtonAdapter>[] actionButtonsFuncs)
		{
			var func =  new Func<ICommandControlsService, IUIElementAdapter>(
				controlsService => controlsService.CreateDockLayout(true,
				(CuiDock.Bottom, x => x.CreateUniformGrid(1, CuiFlowDirection.LeftToRight, CuiHorizontalAlignment.Right, actionButtonsFuncs)),
				(CuiDock.Top, contentFunc)
				)
			);

			var window = CreateWindow(service, func, postCreationAction);
			window.Title = title;
			window.Icon = icon;

			return window;
		}

		#endregion
	}
}
