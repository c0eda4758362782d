/*
 * A data grid control built from per-column header and cell factories, which keeps a list of row
 * items and a separate list of selected items. The header and rows are separate grids whose
 * columns alternate between data columns and 2-pixel splitter columns. Each item occupies two grid
 * rows, its cells and a separator below them, so item position p maps to grid row 2p. The
 * selection is a DynamicData source list: its changes drive row highlighting, text font styles and
 * the published selection array. Grid is set only when the constructor's scroll viewer factory
 * runs, and InsertItem and RemoveItem rely on it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reactive.Subjects;
using DynamicData;
using DynamicData.Alias;
using Brimeto.Sdk.UserInterfaces;

namespace Brimeto.Sdk.UI {
  public class DataGridViewController<T> : IDataGridViewAdapter<T>, IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter where T : class {
    /// <summary>
    /// Header elements collected as each header cell is built, in the order the header grid creates
    /// them.
    /// </summary>
    private readonly List<IDataGridColumnAdapter> columns = new List<IDataGridColumnAdapter>();
    private readonly IUIElementAdapter contentControlAdapter;
    private readonly Func<T, ICommandControlsService, IUIElementAdapter>[] itemCreators;
    /// <summary>
    /// When false, the selection subscriptions skip highlighting and font changes; the published
    /// selection array is not affected.
    /// </summary>
    private bool displayRowSelection = true;
    /// <summary>
    /// Receives a copy of the whole selection after every change to the selection list.
    /// </summary>
    private readonly ISubject<T[]> itemsObservable = new Subject<T[]>();
    /// <summary>
    /// Anchor for Shift-click range selection; it is moved by Control-clicks and by plain clicks in
    /// Extended mode.
    /// </summary>
    private T selectedItem;
    /// <summary>
    /// Every row item in display order; an item's position here, doubled, gives its grid row.
    /// </summary>
    private readonly IList<T> items = new List<T>();
    /// <summary>
    /// Holds the selected items only, not the rows.
    /// </summary>
    private readonly ISourceList<T> itemsSource = new SourceList<T>();

    public IGridLayoutAdapter Grid { get; private set; }


    public DataGridViewController(ICommandControlsService service, (double width, CuiDataGridLengthUnitType type, Func<ICommandControlsService, IUIElementAdapter> header, Func<T, ICommandControlsService, IUIElementAdapter> item)[] columnDefs, double maxHeightOfDataGrid) {
      // The outer border and its vertical scroll viewer are what the forwarding properties below
      // act on; GetScrollViewer fills in Grid as a side effect.
      contentControlAdapter = service.CreateBorder(s => s.CreateScrollViewer(GetScrollViewer, CuiScrollBarVisibility.Disabled, CuiScrollBarVisibility.Auto), CuiBorderConfig.MarginOnly);
      // Highlighting uses GetIndex, so an item's content row at grid row 2p is the one
      // highlighted.
      itemsSource.Connect().Where(x => displayRowSelection).OnItemAdded(x => Grid.HighlightRow(GetIndex(x))).Subscribe();
      // Not filtered by displayRowSelection, so subscribers hear about selection changes even
      // while highlighting is hidden.
      itemsSource.Connect().Subscribe(change => itemsObservable.OnNext(itemsSource.Items.ToArray()));
      itemsSource.Connect().Where(x => displayRowSelection).OnItemRemoved(x => Grid.UnHighlightRow(GetIndex(x)), true).Subscribe();
      // Only the cell factories are kept for InsertItem; widths and headers are used once, when
      // the grids are built.
      itemCreators = columnDefs.Select(x => x.item).ToArray();

      IUIElementAdapter GetScrollViewer(ICommandControlsService scrollViewerService) {
        Grid = GetGrid(scrollViewerService, columnDefs);
        Grid.Name = "dataGrid";
        return Grid;
      }
    }

    private IGridLayoutAdapter GetGrid(ICommandControlsService service, (double width, CuiDataGridLengthUnitType type, Func<ICommandControlsService, IUIElementAdapter> header, Func<T, ICommandControlsService, IUIElementAdapter> item)[] columnDefs) {
      // Supplies the group names A through Z, one per non-star column.
      var sharedSizeGroupEnumerator = Enumerable.Range('A', 26).Select(i => ((char)i).ToString()).GetEnumerator();
      // The last column is excluded, so a star-sized last column still allows draggable splitters.
      var anyStars = columnDefs.Take(columnDefs.Length - 1).Any(x => x.type == CuiDataGridLengthUnitType.Stars);
      IBorderAdapter dataGridVerticalScrollBarSpacer = null;
      // Each column is paired with a 2-pixel splitter and the trailing splitter is dropped, giving
      // 2n-1 entries; three columns become column, splitter, column, splitter, column. ToArray
      // draws the group letters once, so the header grid and the rows grid see the same names.
      var headerColumns = columnDefs.Select(column => new (int width, string sharedSizeGroup, CuiGridDistanceUnit unit, Func<ICommandControlsService, IUIElementAdapter> header, Func<T, ICommandControlsService, IUIElementAdapter> item)[] {
          ((int)column.width,
            column.type == CuiDataGridLengthUnitType.Stars ? string.Empty : GetSharedSizeGroup(),
            GetDistanceUnit(column.type),
            column.header,
            column.item),
          (2, string.Empty, CuiGridDistanceUnit.Pixel, CreateColumnSplitter, null)
        })
        .SelectMany(x => x).Take(columnDefs.Length * 2 - 1).ToArray();

      IGridLayoutAdapter innerGrid = null;
      // Outer layout: header grid and scroll-bar spacer side by side in row 0, then a separator
      // row and the star-sized rows scroll viewer.
      var grid = service.CreateGrid(true,
        new[] { (1, string.Empty, CuiGridDistanceUnit.Stars), (1, string.Empty, CuiGridDistanceUnit.Auto) },
        new[] { (1, CuiGridDistanceUnit.Auto) },
        new (int, int, Func<ICommandControlsService, IUIElementAdapter>)[] { (0, 0, CreateHeaderGrid), (0, 1, CreateScrollBarSpacer) });
      grid.AddRow(1, CuiGridDistanceUnit.Auto, new Func<ICommandControlsService, IUIElementAdapter>[] { s => s.CreateBorder(null, CuiBorderConfig.RowSeparator) });
      grid.AddRow(1, CuiGridDistanceUnit.Stars, new Func<ICommandControlsService, IUIElementAdapter>[] { CreateRowsScrollViewer });
      // The value returned is the rows grid that CreateInnerGrid stores, not the outer grid built
      // here.
      return innerGrid;

      string GetSharedSizeGroup() {
        sharedSizeGroupEnumerator.MoveNext();
        return sharedSizeGroupEnumerator.Current;
      }

      IUIElementAdapter CreateColumnSplitter(ICommandControlsService s) {
        // A draggable splitter only when no column except the last is star-sized; otherwise the
        // splitter slot gets a fixed border.
        if (!anyStars) return s.CreateVerticalGridSplitter(CuiColorScheme.MainObject);
        return s.CreateBorder(b1 => null, CuiBorderConfig.IconArea);
      }

      IUIElementAdapter CreateHeaderGrid(ICommandControlsService s) {
        return s.CreateGrid(false,
          headerColumns.Select(x => (x.width, x.sharedSizeGroup, x.unit)).ToArray(),
          new[] { (1, CuiGridDistanceUnit.Auto) },
          headerColumns.Select((x, i) => (0, i, i % 2 == 1 ? x.header : cellService => CreateHeaderCell(cellService, x.header, i))).ToArray());
      }

      IUIElementAdapter CreateHeaderCell(ICommandControlsService cellService, Func<ICommandControlsService, IUIElementAdapter> header, int index) {
        return cellService.CreateBorder(b1 => {
            var element = header(cellService);
            columns.Add(new DataGridColumnAdapter(element));
            return element;
          },
          index == 0 ? CuiBorderConfig.DataGridHeaderFirst
          : index == headerColumns.Length - 1 ? CuiBorderConfig.DataGridHeaderLast
          : CuiBorderConfig.DataGridHeader);
      }

      IUIElementAdapter CreateScrollBarSpacer(ICommandControlsService s) {
        // Starts collapsed and takes the visibility of the rows' vertical scroll bar, so the
        // header gains the same extra width whenever that bar appears.
        return dataGridVerticalScrollBarSpacer = s.CreateBorder(null, CuiBorderConfig.DataGridHeaderSpacer, adapter => adapter.Visibility = CuiVisibility.Collapsed);
      }

      IUIElementAdapter CreateRowsScrollViewer(ICommandControlsService s) {
        return s.CreateScrollViewer(CreateInnerGrid, CuiScrollBarVisibility.Auto, CuiScrollBarVisibility.Disabled,
          scrollViewer => scrollViewer.OnCalculatedVerticalScrollBarVisibilityChanged += visibility => dataGridVerticalScrollBarSpacer.Visibility = visibility);
      }

      IUIElementAdapter CreateInnerGrid(ICommandControlsService s) {
        innerGrid = s.CreateGrid(false,
          headerColumns.Select(x => (x.width, x.sharedSizeGroup, x.unit == CuiGridDistanceUnit.Auto ? CuiGridDistanceUnit.Stars : x.unit)).ToArray(),
          Array.Empty<(int, CuiGridDistanceUnit)>(),
          Array.Empty<(int, int, Func<ICommandControlsService, IUIElementAdapter>)>());
        return innerGrid;
      }
    }

    private CuiGridDistanceUnit GetDistanceUnit(CuiDataGridLengthUnitType cuiDataGridLengthUnitType) {
      switch (cuiDataGridLengthUnitType) {
        case CuiDataGridLengthUnitType.Auto :
        case CuiDataGridLengthUnitType.SizeToHeader: return CuiGridDistanceUnit.Auto;
        case CuiDataGridLengthUnitType.Pixel: return CuiGridDistanceUnit.Pixel;
        // Stars and any unlisted unit fall through to star sizing.
        default: return CuiGridDistanceUnit.Stars;
      }
    }


    public bool CanUserDeleteRows { get; set; }

    /// <summary>
    /// Returns a copy, so callers cannot change the collected list.
    /// </summary>
    public IDataGridColumnAdapter[] Columns => columns.ToArray();
    
    public T[] Items {
      get => items.ToArray();
      set {
        // The previous selection is saved because removing every row also removes those items from
        // the selection.
        var previouslySelectedItems = itemsSource.Items.ToArray();
        selectedItem = null;
        while (items.Any()) RemoveItem(items[0]);
        foreach (var item in value) InsertItem(items.Count, item);
        itemsSource.Edit(a => {
          itemsSource.Clear();
          // Inside one Edit, clearing and re-adding the surviving selected items produces one
          // change set; survivors keep their new row order and are matched by default equality.
          itemsSource.AddRange(items.Where(q => previouslySelectedItems.Contains(q)));
        });
      }
    }

    /// <summary>
    /// The index counts items, not grid rows; the grid position comes from GetIndex after the list
    /// insert.
    /// </summary>
    public void InsertItem(int index, T item) {
      items.Insert(index, item);
      // Each cell factory is followed by a null factory for the splitter column, then trimmed to
      // 2n-1 entries to match the column layout.
      var columnItems = itemCreators.Select(itemCreator =>
          new Func<ICommandControlsService, IUIElementAdapter>[] {
            service => CreateCell(service, itemCreator, item),
            service => null
          })
        .SelectMany(x => x);
      Grid.InsertRow(1, CuiGridDistanceUnit.Auto, GetIndex(item),
        new Func<ICommandControlsService, IUIElementAdapter>[] { service => service.CreateBorder(null, CuiBorderConfig.RowSeparator) });
      // Inserted at the same index as the separator, this pushes the separator down, so for item
      // position 2 the cells land in row 4 and the separator in row 5.
      Grid.InsertRow(1, CuiGridDistanceUnit.Auto, GetIndex(item),
        columnItems.Take(itemCreators.Length * 2 - 1).ToArray());
    }

    private IUIElementAdapter CreateCell(ICommandControlsService service, Func<T, ICommandControlsService, IUIElementAdapter> itemCreator, T item) {
      return service.CreateBorder(s => CreateCellContent(s, itemCreator, item), CuiBorderConfig.DataGridCell, border => {
        // Every cell gets its own handlers, so a click anywhere in the row acts on that row's
        // item.
        border.OnMouseDoubleClickAction += modifierKeys => DoubleClickRowAction?.Invoke(item);
        border.OnMouseClickAction += modifierKeys => OnRowClicked(item, modifierKeys);
      });
    }

    private IUIElementAdapter CreateCellContent(ICommandControlsService service, Func<T, ICommandControlsService, IUIElementAdapter> itemCreator, T item) {
      var element = itemCreator?.Invoke(item, service);
      if (element is ITextBlockAdapter textBlock) {
        var originalFontStyle = Brimeto.Sdk.UserInterfaces.CuiFontStyle.Normal;
        // On selection of this cell's item the current font style is saved, and on deselection it
        // is put back.
        itemsSource.Connect().Where(x => displayRowSelection).OnItemAdded(selected => {
          if (!Equals(selected, item)) return;
          originalFontStyle = textBlock.FontStyle;
          textBlock.FontStyle = (Brimeto.Sdk.UserInterfaces.CuiFontStyle)Enum.Parse(typeof(Brimeto.Sdk.UserInterfaces.CuiFontStyle), string.Format("{0}", originalFontStyle));
        }).Subscribe();
        itemsSource.Connect().Where(x => displayRowSelection).OnItemRemoved(selected => {
          if (Equals(selected, item)) textBlock.FontStyle = originalFontStyle;
        }, true).Subscribe();
      }
      return element;
    }

    private void OnRowClicked(T item, CuiModifierKeys modifierKeys) {
      // The modifier branch is used only when modifiers are held, the mode is not Single and
      // something is already selected; otherwise the click acts as a plain click.
      if (modifierKeys != CuiModifierKeys.None && SelectionMode != DataGridSelectionMode.Single && itemsSource.Count != 0) {
        if (modifierKeys.HasFlag(CuiModifierKeys.Shift)) {
          if (itemsSource.Count > 0 && selectedItem != null && !Equals(item, selectedItem)) {
            var anchorIndex = Array.IndexOf(Items, selectedItem);
            var clickedIndex = Array.IndexOf(Items, item);
            // The range runs from anchor to clicked item inclusive in either direction: anchor 1
            // and clicked 4 give Skip(1).Take(4), items 1 through 4.
            var range = items.Skip(Math.Min(anchorIndex, clickedIndex)).Take(Math.Abs(anchorIndex - clickedIndex) + 1);
            // With Control also held, the range is combined with the existing selection instead of
            // replacing it.
            if (modifierKeys.HasFlag(CuiModifierKeys.Control))
              SetSelection(range.Union(itemsSource.Items));
            else
              SetSelection(range.ToArray());
          }
        } else if (modifierKeys.HasFlag(CuiModifierKeys.Control)) {
          // Control-click toggles the item and makes it the new anchor; Shift ranges leave the
          // anchor unchanged.
          if (itemsSource.Items.Contains(item)) itemsSource.Remove(item);
          else itemsSource.Add(item);
          selectedItem = item;
        }
        return;
      }
      // Clicking the sole selected item again changes nothing and emits no selection change.
      if (itemsSource.Count == 1 && Equals(itemsSource.Items.First(), item)) return;
      SetSelectedItem(item);
      if (SelectionMode == DataGridSelectionMode.Extended) selectedItem = item;
    }

    public void RemoveItem(T item) {
      // The index must be read before the item leaves the list, since GetIndex depends on its
      // position.
      var index = GetIndex(item);
      Grid.DeleteRow(index);
      // Deleting the same index twice removes the cells row and then the separator that moved up
      // into its place.
      Grid.DeleteRow(index);
      items.Remove(item);
      itemsSource.Remove(item);
    }

    private int GetIndex(T item) {
      // Returns -2 for an item not in the list, because IndexOf gives -1.
      return items.IndexOf(item) * 2;
    }

    public Action<T> DoubleClickRowAction { get; set; }

    public Action<T[]> DeletedRowsAction { get; set; }

    public IObservable<T[]> SelectionObservable => itemsObservable;


    public void SetSelection(IEnumerable<T> selectedItems) {
      // Every call starts from an empty selection, so an empty input simply clears it.
      itemsSource.Clear();
      if (SelectionMode == DataGridSelectionMode.Extended) {
        // Extended mode keeps only the given items that are rows of the grid.
        itemsSource.AddRange(selectedItems.Where(items.Contains));
        return;
      }
      if (selectedItems.Any())
        itemsSource.Add(selectedItems.First());
    }

    public void ClearSelection() {
      itemsSource.Clear();
    }
    public DataGridSelectionMode SelectionMode { get; set; }

    public void ShowRowSelection(bool showSelection) {
      // The selection is cleared while highlighting is still on, so its removal changes still
      // reach the handlers; flipping the flag first would filter them out and leave rows
      // highlighted.
      if(showSelection == false) SetSelection(Enumerable.Empty<T>());
      displayRowSelection = showSelection;
    }

    public void SetSelectedItem(T selectedItem) {
      // Items that are not rows are ignored, leaving the selection unchanged.
      if (!items.Contains(selectedItem)) return;
      // Skips reselecting the sole selected item so no change set is published.
      if (itemsSource.Count == 1 && Equals(itemsSource.Items.First(), selectedItem)) return;
      itemsSource.Clear();
      if(selectedItem == null) return;
      itemsSource.Add(selectedItem);
    }

    public T[] SelectedItems => itemsSource.Items.ToArray();

    /// <summary>
    /// From here down, each property forwards to the outer border, so margins, sizes, visibility
    /// and mouse events apply to the whole control rather than to single rows.
    /// </summary>
    public CuiMarginConfig MarginConfig { get => contentControlAdapter.MarginConfig; set => contentControlAdapter.MarginConfig = value; }

    public Action LoadedAction { get => contentControlAdapter.LoadedAction; set => contentControlAdapter.LoadedAction = value; }

    public Action UnloadedAction { get => contentControlAdapter.UnloadedAction; set => contentControlAdapter.UnloadedAction = value; }



    public Action<CuiModifierKeys> OnMouseDownAction { get => contentControlAdapter.OnMouseDownAction; set => contentControlAdapter.OnMouseDownAction = value; }

    public Action OnMouseEnterAction { get => contentControlAdapter.OnMouseEnterAction; set => contentControlAdapter.OnMouseEnterAction = value; }

    public Action OnMouseLeaveAction { get => contentControlAdapter.OnMouseLeaveAction; set => contentControlAdapter.OnMouseLeaveAction = value; }

    public Action<CuiModifierKeys> OnMouseClickAction { get => contentControlAdapter.OnMouseClickAction; set => contentControlAdapter.OnMouseClickAction = value; }

    public Action<CuiModifierKeys> OnMouseDoubleClickAction { get => contentControlAdapter.OnMouseDoubleClickAction; set => contentControlAdapter.OnMouseDoubleClickAction = value; }

    public Action<Point> OnMouseMoveAction { get => contentControlAdapter.OnMouseMoveAction; set => contentControlAdapter.OnMouseMoveAction = value; }

    public double MinWidth { get => contentControlAdapter.MinWidth; set => contentControlAdapter.MinWidth = value; }

    public double MinHeight { get => contentControlAdapter.MinHeight; set => contentControlAdapter.MinHeight = value; }

    public Func<(string dataFormat, object item, CuiDragDropEffects effect)> GetDragDataFunc { get => contentControlAdapter.GetDragDataFunc; set => contentControlAdapter.GetDragDataFunc = value; }

    public string Name { get => contentControlAdapter.Name; set => contentControlAdapter.Name = value; }

    public object Tag { get => contentControlAdapter.Tag; set => contentControlAdapter.Tag = value; }

    public CuiVisibility Visibility { get => contentControlAdapter.Visibility; set => contentControlAdapter.Visibility = value; }

    public CuiHeight Height { get => contentControlAdapter.Height; set => contentControlAdapter.Height = value; }

    public CuiWidth Width { get => contentControlAdapter.Width; set => contentControlAdapter.Width = value; }

    public bool IsEnabled { get => contentControlAdapter.IsEnabled; set => contentControlAdapter.IsEnabled = value; }

    public Action<IUIElementAdapter> OnIsVisibleChangedAction { get => contentControlAdapter.OnIsVisibleChangedAction; set => contentControlAdapter.OnIsVisibleChangedAction = value; }

    public Func<MenuItemController> ContextMenuFunc { get => contentControlAdapter.ContextMenuFunc; set => contentControlAdapter.ContextMenuFunc = value; }

    public Func<ICommandControlsService, IUIElementAdapter> ToolTipFunc { get => contentControlAdapter.ToolTipFunc; set => contentControlAdapter.ToolTipFunc = value; }

    public Action<(double newWidth, double newHeight)> OnSizeChangedAction { get => contentControlAdapter.OnSizeChangedAction; set => contentControlAdapter.OnSizeChangedAction = value; }
  }
}
