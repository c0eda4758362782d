/*
 * Implements the full text editor window: a toolbar whose item visibility follows stored
 * preferences, a symbol selector and a favorite-symbols picker, a spell check window, a ruler, and
 * the command handlers behind the editor's buttons and menus. The heavier controls are created on
 * first use, cached in fields and reused; OnClosed is the one place that releases them. Toolbar
 * visibility, the symbol font, the ruler toggle, the input direction and the last stacked fraction
 * settings are all read from or written to the Preferences object. Most handlers that leave a
 * toolbar item, popup or menu end by calling SendFocusToViewport, so typing goes back to the
 * native viewport.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Resources;

#pragma warning disable 419        // Otherwise we get a warning 419 on ToolBarItemKeyPrefix... references

namespace Bentley.DgnPlatform.TextEditor
{
internal sealed partial class FullEditorWindow : EditorWindowBase, IDgnTextFullEditor, ISymbolSelectorHost, IDgnSpellCheckUIHost
    {
    #region Object Model
    /// <summary>
    /// Read-only dependency property: code outside this class can read or bind to it, but only this
    /// class can write it, through TextStylePickerDataPropertyKey.
    /// </summary>
    public IEnumerable TextStylePickerData
        {
        get { return (IEnumerable) GetValue(TextStylePickerDataProperty); }
        private set { SetValue(TextStylePickerDataPropertyKey, value); }
        }

    /// <summary>
    /// Read-only dependency property that other code in this file relies on by name; for example,
    /// the toolbar visibility bindings use the path "Preferences.ToolBarItemVisibilities" and the
    /// symbol font binding uses "Preferences.SymbolSelectorFont".
    /// </summary>
    public FullEditorPreferences Preferences
        {
        get { return (FullEditorPreferences) GetValue(PreferencesProperty); }
        private set { SetValue(PreferencesPropertyKey, value); }
        }
    #endregion
    #region Implementation
    /// <summary>
    /// Native host pointer set by SetHost. The same pointer is also handed to the base class as the
    /// general editor host.
    /// </summary>
    private unsafe IDgnFullTextEditorHost* m_fullEditorHost;
    /// <summary>
    /// Cleared to null on every insert caret update (see UpdateInsertCaret).
    /// </summary>
    private Image m_autoStackFractionIcon;
    private ToolBar m_toolBar;
    /// <summary>
    /// The symbol selector control is moved back and forth between this popup's PopupContent and
    /// the border inside m_symbolSelectorWindow, depending on which of the two the user opened
    /// last.
    /// </summary>
    private Bentley.UI.Controls.Wpf.IconPopup m_symbolSelectorPopup;
    /// <summary>
    /// Created once by GetSymbolSelectorWindow; closing it only hides it, so the same instance is
    /// shown again later.
    /// </summary>
    private Window m_symbolSelectorWindow;
    /// <summary>
    /// Created lazily by GetSymbolSelectorControl; OnClosed clears its bindings, disposes it and
    /// sets it back to null.
    /// </summary>
    private SymbolSelectorBase m_symbolSelectorControl;
    /// <summary>
    /// Built on the first right-click over the toolbar from the items present at that moment, then
    /// reused for every later right-click.
    /// </summary>
    private ContextMenu m_toolBarContextMenu;
    /// <summary>
    /// The add and remove menu handlers use this field directly; the other handlers go through
    /// GetFavoriteSymbolsManager.
    /// </summary>
    private FavoriteSymbolsManager m_favoriteSymbolsManager;
    private Bentley.UI.Controls.Wpf.IconPopup m_favoriteSymbolsPopup;
    /// <summary>
    /// Created lazily by GetFavoriteSymbolPickerControl and disposed in OnClosed.
    /// </summary>
    private FavoriteSymbolPickerPopupContent m_favoriteSymbolPickerControl;
    /// <summary>
    /// Receives the text block and the insert caret after the base class has updated them. Its grid
    /// row, column and span are set by OnInputDirectionChanged.
    /// </summary>
    private EditorRuler m_ruler;
    /// <summary>
    /// Used as the ruler's column span when the input direction is horizontal.
    /// </summary>
    private int m_numColumnsInMasterGrid;
    /// <summary>
    /// Tool window whose Content is m_spellCheckControl; closing it only hides it.
    /// </summary>
    private Window m_spellCheckWindow;
    private DgnSpellCheckUIBase m_spellCheckControl;
    private TextColorRepToSwatchConverter m_colorPickerSwatchConverter;
    private TextColorRepToWpfColorConverter m_colorPickerWpfColorConverter;

    /// <summary>
    /// The key stays private so that only this class can set the value.
    /// </summary>
    private static readonly DependencyPropertyKey TextStylePickerDataPropertyKey =
        DependencyProperty.RegisterReadOnly(
        "TextStylePickerData", typeof(IEnumerable), typeof(FullEditorWindow),
        new FrameworkPropertyMetadata()
        );

    public static readonly DependencyProperty TextStylePickerDataProperty = TextStylePickerDataPropertyKey.DependencyProperty;

    internal unsafe FullEditorWindow()
        {
        }

    /// <summary>
    /// Takes the Win32 handle of the viewport host and gives it keyboard focus, so keystrokes go to
    /// the text being edited and not to the WPF control that was last clicked.
    /// </summary>
    unsafe void SendFocusToViewport ()
        {
        IntPtr vpHostHwnd = m_vpHost.Handle;

        Util.SetFocus((HWND__*) vpHostHwnd.ToPointer());
        }

    /// <summary>
    /// Single-shot toolbar controls do their work on one selection or click, then return focus to
    /// the text.
    /// </summary>
    void OnToolBarSingleShotSelectionChanged(object sender, SelectionChangedEventArgs args)
        {
        SendFocusToViewport();
        }

    void OnToolBarSingleShotClick(object sender, RoutedEventArgs args)
        {
        SendFocusToViewport();
        }
    #region Variable-Visibility
    /// <summary>
    /// Tags the element with a key and a label as attached properties; the toolbar context menu and
    /// "show all" read these later. prefKey is a native null-terminated string that is copied into
    /// a managed string. Visibility is then bound one-way to the parent editor window's
    /// Preferences.ToolBarItemVisibilities, through a converter that knows which element it serves.
    /// Once this binding is set, the stored preference decides whether the item is shown.
    /// </summary>
    private unsafe static void ConfigureToolBarItemVisibility(FrameworkElement element, char* prefKey, string prefLabel, Visibility defaultVisibility)
        {
        FullEditorPreferences.SetToolBarItemKey(element, new string(prefKey));
        FullEditorPreferences.SetToolBarItemLabel(element, prefLabel);

        Binding binding = EditorBindingFactory.CreateToEditorWindowParent
            (
            "Preferences.ToolBarItemVisibilities", BindingMode.OneWay,
            new ToolBarItemVisibilityConverter(element)
            );
        // Used whenever the binding cannot produce a value, for example while no parent editor
        // window can be found.
        binding.FallbackValue = defaultVisibility;

        element.SetBinding(VisibilityProperty, binding);
        }

    /// <summary>
    /// Hit-tests the mouse position against the toolbar. If the pointer is not over the toolbar,
    /// the event is left unhandled and nothing here opens.
    /// </summary>
    protected void OnToolBarContextMenuOpening(object sender, ContextMenuEventArgs args)
        {
        Point pt = Mouse.GetPosition(this);
        HitTestResult hr = VisualTreeHelper.HitTest(m_toolBar, pt);

        if (null != hr)
            {
            // The menu is built here only once; the Closed handler returns focus to the viewport
            // every time the menu is dismissed.
            if (null == m_toolBarContextMenu)
                {
                m_toolBarContextMenu = new ContextMenu();
                m_toolBarContextMenu.Closed += OnToolBarContextMenuClosed;
                m_toolBarContextMenu.Focusable = true;
                m_toolBarContextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Absolute;

                // Separators are mirrored as they are. Other items get a checkable entry only when
                // they carry both a key and a label; items without either are left out of the
                // menu.
                foreach (DependencyObject item in m_toolBar.Items)
                    {
                    if (item is Separator)
                        m_toolBarContextMenu.Items.Add(new Separator());
                    else
                        {
                        string key = FullEditorPreferences.GetToolBarItemKey(item);
                        string label = FullEditorPreferences.GetToolBarItemLabel(item);

                        if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(label))
                            {
                            Binding binding;

                            binding = new Binding("Visibility");
                            // The converter is built from Visible and Collapsed, so the checkmark
                            // follows whether the toolbar item is currently shown.
                            binding.Converter = new Bentley.UI.Controls.Wpf.BooleanFromValueConverter<Visibility>(Visibility.Visible, Visibility.Collapsed);
                            // One-way: the checkmark only mirrors Visibility. The click handler
                            // writes the preference instead, and the change reaches the item
                            // through its own visibility binding.
                            binding.Mode = BindingMode.OneWay;
                            binding.Source = item;

                            MenuItem mi = new MenuItem();
                            mi.Click += OnToolBarItemVisibilityToggleClick;
                            mi.Header = label;
                            mi.IsCheckable = true;
                            // The Tag carries the preference key to
                            // OnToolBarItemVisibilityToggleClick.
                            mi.Tag = key;

                            mi.SetBinding(MenuItem.IsCheckedProperty, binding);
                            m_toolBarContextMenu.Items.Add(mi);
                            }
                        }
                    }

                MenuItem showAll = new MenuItem();
                showAll.Header = DgnDisplayUIStrings.ItemLabel_ShowAll;
                showAll.Click += OnShowAllToolBarItemsClick;

                MenuItem restoreDefaults = new MenuItem();
                restoreDefaults.Header = DgnDisplayUIStrings.ItemLabel_RestoreDefaults;
                restoreDefaults.Click += OnRestoreDefaultToolBarItemVisibilitiesClick;

                MenuItem list = new MenuItem();
                list.Header = DgnDisplayUIStrings.ItemLabel_List;
                list.Click += OnListToolBarItemVisibilitiesClick;

                // The three fixed commands always come after the per-item entries, behind a
                // separator.
                m_toolBarContextMenu.Items.Add(new Separator());
                m_toolBarContextMenu.Items.Add(showAll);
                m_toolBarContextMenu.Items.Add(restoreDefaults);
                m_toolBarContextMenu.Items.Add(list);
                }

            Focus();

            // pt is relative to this window. With Placement set to Absolute, WPF reads the offsets
            // as screen coordinates, so the point is converted before use.
            Point menuPt = PointToScreen(pt);
            m_toolBarContextMenu.HorizontalOffset = menuPt.X;
            m_toolBarContextMenu.VerticalOffset = menuPt.Y;
            m_toolBarContextMenu.IsOpen = true;
            m_toolBarContextMenu.Focus();

            // Marking the event handled stops WPF from opening any default context menu as well.
            args.Handled = true;
            }
        }

    void OnToolBarContextMenuClosed(object sender, System.Windows.RoutedEventArgs args)
        {
        SendFocusToViewport();
        }

    void OnToolBarItemVisibilityToggleClick(object sender, System.Windows.RoutedEventArgs args)
        {
        // Source is the menu item that was clicked; its Tag holds the key assigned when the menu
        // was built.
        MenuItem mi = (MenuItem) args.Source;

        string prefKey = (string) mi.Tag;
        // Because the item is checkable, IsChecked has already flipped by the time Click fires, so
        // it holds the requested new visibility.
        bool isNowVisible = mi.IsChecked;
        Preferences.SetToolBarItemVisibility(prefKey, isNowVisible);
        }

    void OnShowAllToolBarItemsClick(object sender, System.Windows.RoutedEventArgs args)
        {
        // Items with no key are skipped, so the same items the context menu leaves out are not
        // affected here.
        foreach (object obj in m_toolBar.Items)
            {
            string str = FullEditorPreferences.GetToolBarItemKey((DependencyObject) obj);
            if (string.IsNullOrEmpty(str))
                continue;

            Preferences.SetToolBarItemVisibility(str, true);
            }
        }

    void OnRestoreDefaultToolBarItemVisibilitiesClick(object sender, System.Windows.RoutedEventArgs args)
        {
        // Clears every stored toolbar visibility in one call instead of going item by item.
        Preferences.ClearAllToolBarItemVisibilities();
        }

    void OnListToolBarItemVisibilitiesClick(object sender, System.Windows.RoutedEventArgs args)
        {
        // The dialog gets the toolbar's live item collection. Its Preferences property is bound to
        // this window's Preferences, so changes made in the dialog land in the same object.
        ToolBarItemVisibilityListDialog dlg = new ToolBarItemVisibilityListDialog(m_toolBar.Items);
        dlg.SetBinding
            (
            ToolBarItemVisibilityListDialog.PreferencesProperty,
            Bentley.UI.Controls.Wpf.WpfBindingFactory.CreateToPropertyOfObject("Preferences", this)
            );
        dlg.Owner = this;
        dlg.ShowDialog();
        }
    #endregion
    #region Symbol Selector
    /// <summary>
    /// Creates the selector once and subscribes its handlers once; later calls return the cached
    /// instance.
    /// </summary>
    private SymbolSelectorBase GetSymbolSelectorControl()
        {
        if (null != m_symbolSelectorControl)
            return m_symbolSelectorControl;

        int minValue = Util.GetSystemMetrics(2);   // SM_CXVSCROLL
        m_symbolSelectorControl       = SymbolSelectorFactory.Create(this);
        m_symbolSelectorControl.FontChanged                 += OnSymSelFontChanged;
        m_symbolSelectorControl.SymbolContextMenuClosed     += OnSymSelSymbolContextMenuClosed;
        m_symbolSelectorControl.SymbolContextMenuOpening    += OnSymSelSymbolContextMenuOpening;
        m_symbolSelectorControl.SymbolSelected              += OnSymSelSymbolSelected;

        // The width is the system vertical scrollbar width plus 395. For example, a 17-pixel
        // scrollbar gives a width of 412.
        m_symbolSelectorControl.Width   = minValue + 395.0;
        m_symbolSelectorControl.Height  = 316.0;

        // Use the preferred symbol font if set, otherwise the font of the insert style
        PriorityBinding binding = new PriorityBinding();
        // A PriorityBinding uses the first child binding that produces a value. Because the
        // converter turns a null preference into unset, a null SymbolSelectorFont falls through to
        // the insert style's font.
        binding.Bindings.Add
            (
            // Will be unset until the user assigns a value.
		    Bentley.UI.Controls.Wpf.WpfBindingFactory.CreateToPropertyOfObject
			    (
			    "Preferences.SymbolSelectorFont", this,
			    new Bentley.UI.Controls.Wpf.UnsetIfNullConverter()
			    )
            );
        binding.Bindings.Add
            (
            // Fallback
		    Bentley.UI.Controls.Wpf.WpfBindingFactory.CreateToPropertyOfObject("InsertStyle.FontFace", this)
            );

        m_symbolSelectorControl.SetBinding(SymbolSelectorBase.SymbolFontProperty, binding);

        return m_symbolSelectorControl;
        }

    /// <summary>
    /// Builds a resize-locked tool window once and caches it.
    /// </summary>
    private Window GetSymbolSelectorWindow()
        {
        if (null != m_symbolSelectorWindow)
            return m_symbolSelectorWindow;

        // The border is the Decorator whose Child later receives the selector control; its 4-unit
        // margin pads the control inside the window.
        Border border = new Border();
        border.Margin = new Thickness(4.0);

        m_symbolSelectorWindow = new Window();
        m_symbolSelectorWindow.Background = SystemColors.ControlBrush;
        m_symbolSelectorWindow.Closing += OnSymbolInserterWindowClosing;
        m_symbolSelectorWindow.Content = border;
        // With SizeToContent set, the window takes its size from the selector control's fixed
        // Width and Height.
        m_symbolSelectorWindow.SizeToContent = SizeToContent.WidthAndHeight;
        m_symbolSelectorWindow.Owner = this;
        m_symbolSelectorWindow.ResizeMode = ResizeMode.NoResize;
        m_symbolSelectorWindow.Title = DgnDisplayUIStrings.WindowTitle_SymbolInserter;
        m_symbolSelectorWindow.WindowStyle = WindowStyle.ToolWindow;

        return m_symbolSelectorWindow;
        }

    /// <summary>
    /// Does nothing while the popup already has content. Otherwise the control is taken out of the
    /// window first, because a WPF element can have only one parent, and then placed in the popup,
    /// which is opened.
    /// </summary>
    private void OnSymbolInserterArrowClick(object sender, RoutedEventArgs args)
        {
        if (null == m_symbolSelectorPopup.PopupContent)
            {
            // Hide the window and take the control out of it.
            if (null != m_symbolSelectorWindow)
                {
                m_symbolSelectorWindow.Hide();
                ((Decorator)m_symbolSelectorWindow.Content).Child = null;
                }

            m_symbolSelectorPopup.PopupContent = GetSymbolSelectorControl();
            m_symbolSelectorPopup.IsPopupOpen  = true;
            }
        }

    private void OnSymbolInserterButtonClick(object sender, RoutedEventArgs args)
        {
        // If the window is showing, hide it.
        if (null != m_symbolSelectorWindow && m_symbolSelectorWindow.IsVisible)
            m_symbolSelectorWindow.Hide();
        // Otherwise move the control from the popup to the window.
        else
            {
            // The popup is closed and emptied before the control is placed in the window, which
            // releases the control from the popup.
            if (m_symbolSelectorPopup.IsPopupOpen)
                m_symbolSelectorPopup.IsPopupOpen = false;
            if (null != m_symbolSelectorPopup.PopupContent)
                m_symbolSelectorPopup.PopupContent = null;

            // The border is assigned as Content in GetSymbolSelectorWindow, so the cast to
            // Decorator holds for this window.
            Window window = GetSymbolSelectorWindow();

            ((Decorator) window.Content).Child = GetSymbolSelectorControl();

            window.Show();
            }
        }

    void OnSymbolInserterWindowClosing(object sender, CancelEventArgs args)
        {
        // We keep this window alive and simply hide it.
        args.Cancel = true;
        // Because Closing is cancelled, the window object and its border survive, and the next
        // button click can show them again.
        GetSymbolSelectorWindow().Hide();
        }
    #endregion
    #region Favorite Symbols
    /// <summary>
    /// Creates the picker once. It needs this window's native handle as its parent and the text
    /// block's model. ActiveFont is bound to the insert style's font face, and the symbol list is
    /// bound to the favorites manager's Symbols collection, so changes to that collection flow into
    /// the picker.
    /// </summary>
    private unsafe FavoriteSymbolPickerPopupContent GetFavoriteSymbolPickerControl()
        {
        FavoriteSymbolPickerPopupContent cs = m_favoriteSymbolPickerControl;
        if (null != cs)
            return cs;

        IntPtr ptr = new System.Windows.Interop.WindowInteropHelper(this).Handle;
        HWND__* parentHwnd = (HWND__*) ptr.ToPointer();

        m_favoriteSymbolPickerControl = new FavoriteSymbolPickerPopupContent(parentHwnd, m_textBlock->GetDgnModelP());
        m_favoriteSymbolPickerControl.ContextMenuOpening += OnFavoriteSymbolPickerContextMenuOpening;
        m_favoriteSymbolPickerControl.ContextMenuClosing += OnFavoriteSymbolPickerContextMenuClosing;
        m_favoriteSymbolPickerControl.FavoriteSymbolRemoved += OnFavoriteSymbolRemoved;
        m_favoriteSymbolPickerControl.FavoriteSymbolSelected += OnFavoriteSymbolSelected;

        m_favoriteSymbolPickerControl.SetBinding
            (
            FavoriteSymbolPickerPopupContent.ActiveFontProperty,
		    Bentley.UI.Controls.Wpf.WpfBindingFactory.CreateToPropertyOfObject("InsertStyle.FontFace", this)
            );

        m_favoriteSymbolPickerControl.SetBinding
            (
            FavoriteSymbolPickerPopupContent.FavoriteSymbolsProperty,
            Bentley.UI.Controls.Wpf.WpfBindingFactory.CreateToPropertyOfObject("Symbols", GetFavoriteSymbolsManager())
            );

        return m_favoriteSymbolPickerControl;
        }

    void OnFavoriteSymbolPickerContextMenuOpening(object sender, ContextMenuEventArgs args)
        {
        // Keeps the popup open while its context menu has focus, so using the menu does not close
        // the popup underneath it.
        m_favoriteSymbolsPopup.PopupStaysOpen = true;
        }

    void OnFavoriteSymbolPickerContextMenuClosing(object sender, ContextMenuEventArgs args)
        {
        // Restores the normal behavior, where the popup closes when it loses focus.
        m_favoriteSymbolsPopup.PopupStaysOpen = false;
        }

    void OnFavoriteSymbolInserterButtonClick(object sender, RoutedEventArgs args)
        {
        // Show the popup
        UI.Controls.Wpf.IconPopup iconPopup = (UI.Controls.Wpf.IconPopup) sender;

        // Acts only while the popup has no content: the picker is attached and the popup is
        // opened. Once content has been set, this handler leaves the popup alone.
        if (null == iconPopup.PopupContent)
            {
            iconPopup.PopupContent = GetFavoriteSymbolPickerControl();
            iconPopup.IsPopupOpen  = true;
            }
        }

    void OnFavoriteSymbolRemoved(object sender, FavoriteSymbolEventArgs args)
        {
        // Removing the symbol from the manager's collection is enough to update the picker,
        // because the picker's list is bound to that collection.
        GetFavoriteSymbolsManager().Symbols.Remove(args.GetFavoriteSymbol());
        args.Handled = true;
        }

    unsafe void OnFavoriteSymbolSelected(object sender, FavoriteSymbolEventArgs args)
        {
        FavoriteSymbol fs = args.GetFavoriteSymbol();

        // The symbol is inserted in its own saved font, not in the current insert style's font.
        InsertSymbol(fs.Font.GetFont(), fs.Symbol);

        m_favoriteSymbolsPopup.IsPopupOpen = false;
        SendFocusToViewport();

        args.Handled = true;
        }
    #endregion
    #region IDgnTextEditor Members
    /// <summary>
    /// Refreshes the style picker's data, then announces the insert style again from the caret's
    /// font information and the caret itself, so the picker shows the style in effect at the caret.
    /// </summary>
    public sealed override unsafe void OnAvailableTextStylesChanged()
        {
        UpdateTextStylePickerData();

		DgnViewport* vp = m_vpHost.GetViewport();
        AnnounceInsertStyleChanged (vp->GetFontInfoForCaret(), vp->GetInsertCaret());
        }
    #endregion
    #region Editor window implementation
    public sealed override void ShowEditorWindow()
        {
        base.ShowEditorWindow();
        // Focus moves to the viewport after the base class shows the window, so the user can type
        // at once.
        SendFocusToViewport();
        }

    /// <summary>
    /// Command bindings are cleared first, so later command requests cannot act on this closed
    /// editor. Each cached control that was ever created then has its bindings cleared, is disposed
    /// if it supports IDisposable, and is set back to null; controls never created are skipped.
    /// base.OnClosed runs last.
    /// </summary>
    protected sealed override void OnClosed(EventArgs args)
        {
        // Clear all the command bindings in this editor, since we don't want the user driving a disconnected editor.
        CommandBindings.Clear();

        SymbolSelectorBase sc = m_symbolSelectorControl;
        if (null != sc)
            {
            // Yes, this is absolutely necessary to release GDI resources that would otherwise leak.
            BindingOperations.ClearAllBindings(sc);
            IDisposable ds = m_symbolSelectorControl as IDisposable;
            if (null != ds) ds.Dispose();
            m_symbolSelectorControl = null;
            }

        FavoriteSymbolPickerPopupContent fs = m_favoriteSymbolPickerControl;
        if (null != fs)
            {
            // Yes, this is absolutely necessary to release GDI resources that would otherwise leak.
            BindingOperations.ClearAllBindings(fs);
            IDisposable ds = m_favoriteSymbolPickerControl;
            if (null != ds) ds.Dispose();
            m_favoriteSymbolPickerControl = null;
            }

        DgnSpellCheckUIBase spellCheckCtrl = m_spellCheckControl;
        if (null != spellCheckCtrl)
            {
            (spellCheckCtrl as IDisposable).Dispose();
            m_spellCheckControl = null;
            }

        base.OnClosed(args);
        }

    protected sealed override void OnFirstShow()
        {
        base.OnFirstShow();
        // The ruler's viewport data is refreshed only after the base class has done its first-show
        // work.
        UpdateRulerViewportData();
        }
    #region internal change notifications - - - - - - - - - - - - - - - - - -- -- - - - - -
    public sealed override void OnTextBlockContentChanged()
        {
        base.OnTextBlockContentChanged();
        // Any change to the text block content also refreshes the ruler's viewport data.
        UpdateRulerViewportData();
        }

    protected sealed override unsafe void SetInsertCaret(Caret* value)
        {
        // The base class records the caret first, then the ruler receives the same pointer.
        base.SetInsertCaret(value);

        m_ruler.SetInsertCaret(value);
        }

    public sealed override unsafe void SetTextBlock(TextBlock* value)
        {
        // The base class stores the text block first, then the ruler receives the same pointer.
        base.SetTextBlock(value);

        m_ruler.SetTextBlock(value);
        }

    protected sealed override unsafe void UpdateInsertCaret(Caret* caret,
        [MarshalAs(UnmanagedType.U1)] bool updateLastLateralCaret, [MarshalAs(UnmanagedType.U1)] bool updateActiveStyle)
        {
        // Whatever triggered the update (the two flags only steer the base class), the cached icon
        // is dropped afterwards.
        base.UpdateInsertCaret(caret, updateLastLateralCaret, updateActiveStyle);

        // Regardless of how it got updated, the insert caret represents the first character of active range
        m_autoStackFractionIcon = null;
        }
    #endregion
    #endregion
    #region interop - - - - - - - - - - - - - - -- - - - - - - - - - - -- - - - - - - - -- -- - - - - -
    public unsafe void SetHost (IDgnFullTextEditorHost* value)
        {
        // The pointer is given to the base class as the general host interface and is also kept
        // here under its full type.
        base.SetHost((IDgnTextEditorHost*)value);
        m_fullEditorHost = value;
        }
    #endregion
    #region Viewport context menu
    /// <summary>
    /// Does nothing if an earlier handler already dealt with the request. The menu is created on
    /// first use and kept on the viewport host; if it has no items, nothing opens and the request
    /// stays unhandled.
    /// </summary>
    private void OnViewportContextMenuRequested(object sender, ViewportHostContextMenuEventArgs args)
        {
        if (!args.GetWasHandled())
            {
            if (null == m_vpHost.ContextMenu)
                m_vpHost.ContextMenu = CreateViewportContextMenu();

            if (0 != m_vpHost.ContextMenu.Items.Count)
                {
                // Makes command-bound menu items query CanExecute again, so their enabled state is
                // current when the menu opens.
                CommandManager.InvalidateRequerySuggested();

                Focus();

                m_vpHost.ContextMenu.HorizontalOffset = args.GetX();
                m_vpHost.ContextMenu.VerticalOffset = args.GetY();
                m_vpHost.ContextMenu.IsOpen = true;
                m_vpHost.ContextMenu.Focus();

                args.SetWasHandled (true);
                }
            }
        }

    void OnViewportContextMenuClosed(object sender, System.Windows.RoutedEventArgs args)
        {
        SendFocusToViewport();
        }
    #endregion
    #region Input direction - - - - - - - - - - - - - - - -  - - - - - -- - - - - -- - - - - - - -- - - - - -
    protected sealed override void OnInputDirectionChanged (DependencyPropertyChangedEventArgs args)
        {
        base.OnInputDirectionChanged (args);

        // The override only receives ReadingOrder values, so the cast from NewValue holds.
        ReadingOrder inputDirection = (ReadingOrder) args.NewValue; // Type-safe because we're an override
        Preferences.SetInputDirection (inputDirection);

        // Skipped while the window has no content yet, because the grid children these calls
        // position are not in place. The preference above is saved either way.
        if (null != Content)
            {
            // In both horizontal directions the ruler sits in row 1, column 1, spanning
            // m_numColumnsInMasterGrid columns; only the scrollbar column changes, to column 2 for
            // right-to-left and column 0 for left-to-right. Top-to-bottom puts the ruler in row 2,
            // column 2, spanning one column, with the scrollbar in column 0.
            switch (inputDirection)
                {
                case ReadingOrder.RightToLeft:
                    Grid.SetColumn (m_vScroll, 2);
                    Grid.SetRow (m_ruler, 1);
                    Grid.SetColumn (m_ruler, 1);
                    Grid.SetColumnSpan (m_ruler, m_numColumnsInMasterGrid);
                    break;
                case ReadingOrder.LeftToRight:
                    Grid.SetColumn (m_vScroll, 0);
                    Grid.SetRow (m_ruler, 1);
                    Grid.SetColumn (m_ruler, 1);
                    Grid.SetColumnSpan (m_ruler, m_numColumnsInMasterGrid);
                    break;
                case ReadingOrder.TopToBottom:
                    Grid.SetColumn (m_vScroll, 0);
                    Grid.SetRow (m_ruler, 2);
                    Grid.SetColumn (m_ruler, 2);
                    Grid.SetColumnSpan (m_ruler, 1);
                    break;
                default:
                    Debug.Assert (false, "Unknown ReadingOrder");
                    break;
                }
            }
        }
    #endregion
    #region IDgnTextFullEditor Members
    public unsafe DgnModel* GetDgnModelR()
        {
        // Returns the model that owns the text block being edited.
        return m_textBlock->GetDgnModelP();
        }

    public unsafe HWND__* GetWindowHandle()
        {
        // Produces the same handle the favorite symbol picker receives as its parent.
        IntPtr ptr = new System.Windows.Interop.WindowInteropHelper(this).Handle;
        HWND__* hwnd = (HWND__*) ptr.ToPointer();
        return hwnd;
        }
    #endregion
    #region ISymbolSelectorHost members

    /// <summary>
    /// Inserts the first newly selected symbol in the selector's current font. The popup is closed
    /// and focus returned to the viewport only when the selector is showing in the popup; when it
    /// is in the tool window, the window stays open and keeps focus.
    /// </summary>
    private unsafe void OnSymSelSymbolSelected(object sender, SelectionChangedEventArgs args)
        {
        InsertSymbol (m_symbolSelectorControl.SymbolFont.GetFont(), (string) args.AddedItems[0]);

        // Close the popup if the user selected a symbol
        if (m_symbolSelectorPopup.IsPopupOpen)
            {
            m_symbolSelectorPopup.IsPopupOpen = false;
			SendFocusToViewport();
            }
        args.Handled = true;
        }

    private void OnSymSelFontChanged(object sender, SelectionChangedEventArgs args)
        {
        // Saving the choice into Preferences feeds the first binding of the selector's
        // PriorityBinding, so the chosen font takes precedence over the insert style's font from
        // then on.
        Preferences.SymbolSelectorFont = (DgnFontHolder) args.AddedItems[0];
        args.Handled = true;
        }

    private void OnSymSelSymbolContextMenuClosed(object sender, System.Windows.RoutedEventArgs args)
        {
        // The stay-open flag is reset only when the selector lives in the popup; in the tool
        // window there is nothing to reset.
        if (null != m_symbolSelectorPopup.PopupContent)
            m_symbolSelectorPopup.PopupStaysOpen = false;
        }

    /// <summary>
    /// Gets the favorite from the menu item's Tag and gives it a default description. It then opens
    /// a modal editor and adds the edited symbol only when the dialog returns true; a false or null
    /// result discards it.
    /// </summary>
    private unsafe void OnAddFavoriteSymbolMenuItemClick(object sender, RoutedEventArgs args)
        {
        MenuItem mi = sender as MenuItem;
        if (null == mi)
            {
            Debug.Assert(false, "Unexpected sender in FullEditorWindow::OnAddFavoriteSymbolMenuItemClick.");
            return;
            }

        FavoriteSymbol fs = mi.Tag as FavoriteSymbol;
        if (null == fs)
            {
            Debug.Assert(false, "Unexpected MenuItem Tag in FullEditorWindow::OnAddFavoriteSymbolMenuItemClick.");
            return;
            }

        args.Handled = true;

        if (null != m_symbolSelectorPopup.PopupContent)
            m_symbolSelectorPopup.PopupStaysOpen = false;

        // Generate descriptions if Unicode font.
        if (fs.Font.GetFont()->IsUnicode())
            {
            string str = SymbolSelectorBase.GetUnicodeCharacterDescription(FavoriteSymbol.CharacterToCodePoint(fs.Symbol));

			if ( ! string.IsNullOrEmpty( str ) )
	            {
				char* c = fs.Font.GetFont()->GetName();
				fs.Description = string.Format("{0} ({1})", str, new string(c));
	            }
            else
				{
				char* c = fs.Font.GetFont()->GetName();
				fs.Description = string.Format("{0} Character 0x{1:X2}", new string(c), FavoriteSymbol.CharacterToCodePoint(fs.Symbol));
				}
            }
        else
            {
            char* c = fs.Font.GetFont()->GetName();
            fs.Description = string.Format("{0} Character 0x{1:X2}", new string(c), FavoriteSymbol.CharacterToCodePoint(fs.Symbol));
            }

        FavoriteSymbolModalEditor fse = new FavoriteSymbolModalEditor(true);
        fse.Symbol = fs;
        fse.Owner = this;
        bool? isAccepted = fse.ShowDialog();

        if (isAccepted.HasValue && isAccepted.Value)
            m_favoriteSymbolsManager.Symbols.Add(fse.Symbol);
        }

    private void OnRemoveFavoriteSymbolMenuItemClick(object sender, RoutedEventArgs args)
        {
        MenuItem mi = sender as MenuItem;
        if (null == mi)
            {
            Debug.Assert(false, "Unexpected sender in FullEditorWindow::OnRemoveFavoriteSymbolMenuItemClick.");
            return;
            }

        FavoriteSymbol fs = mi.Tag as FavoriteSymbol;
        if (null == fs)
            {
            Debug.Assert(false, "Unexpected MenuItem Tag in FullEditorWindow::OnRemoveFavoriteSymbolMenuItemClick.");
            return;
            }

        // Removing the symbol from the collection also updates the picker, whose list is bound to
        // it.
        m_favoriteSymbolsManager.Symbols.Remove(fs);
        args.Handled = true;
        }
    #endregion
    #region Command Executes
    /// <summary>
    /// Browsing is always available.
    /// </summary>
    private void CanExecuteBrowseTextStyleCommand(object sender, CanExecuteRoutedEventArgs args)
        {
        args.Handled = true;
        args.CanExecute = true;
        }

    private void CanExecuteRevertTextStyleCommand(object sender, CanExecuteRoutedEventArgs args)
        {
        args.Handled = true;
        // Availability comes from the insert style, so the command's enabled state changes as the
        // caret moves between styles.
        args.CanExecute = this.InsertStyle.IsRevertStyleAllowed;
        }

    private unsafe void ExecuteRevertTextStyleCommand(object sender, ExecutedRoutedEventArgs args)
        {
        // After the revert is applied, the style is announced again from the caret so the style
        // picker matches, and then the view is redrawn.
        ApplyStyle (ApplyStyleArgs.CreateToRevertStyle());

        // Update StylePicker UI and OM.
        DgnViewport* vp = m_vpHost.GetViewport();
        AnnounceInsertStyleChanged (vp->GetFontInfoForCaret(), vp->GetInsertCaret());

        ReDraw();
        }

    /// <summary>
    /// Cut is available exactly when Copy is. The call also sets Copy's disabled explanation, and
    /// Cut's is set here to match.
    /// </summary>
    private void CanExecuteCutCommand(object sender, CanExecuteRoutedEventArgs args)
        {
        CanExecuteCopyCommand(sender, args);
        if (args.CanExecute)
            EditorUICommands.CutCommand.GetMetaData().DisabledExplanation = null;
        else
            EditorUICommands.CutCommand.GetMetaData().DisabledExplanation = DgnDisplayUIStrings.ToolTip_NoSelectionRange;
        }

    private unsafe void CanExecuteCopyCommand(object sender, CanExecuteRoutedEventArgs args)
        {
        args.Handled = true;
        // Requires an insert caret whose edit range is not empty. The null check comes first so
        // the second call never runs on a missing caret.
        args.CanExecute = (null != m_vpHost.GetViewport()->GetInsertCaret()) &&
            !m_vpHost.GetViewport()->GetInsertCaret()->IsEditCaretEmpty (m_vpHost.GetViewport());

        if (args.CanExecute)
            EditorUICommands.CopyCommand.GetMetaData().DisabledExplanation = null;
        else
            EditorUICommands.CopyCommand.GetMetaData().DisabledExplanation = DgnDisplayUIStrings.ToolTip_NoSelectionRange;
        }

    /// <summary>
    /// Anything plain paste accepts is accepted here. Otherwise, non-empty RTF data on the
    /// clipboard also enables paste. A COM failure while reading the clipboard is reported as a
    /// warning, and the availability found so far is kept.
    /// </summary>
    private void CanExecutePasteCommand(object sender, CanExecuteRoutedEventArgs args)
        {
        string rtfString = null;

        CanExecutePasteUnformattedCommand(sender, args);
        if (!args.CanExecute)
            {
            try
                {
                if (Clipboard.ContainsData(DataFormats.Rtf))
                    {
                    rtfString = Clipboard.GetData(DataFormats.Rtf) as string;
                    args.CanExecute = (!string.IsNullOrEmpty(rtfString));
                    }
                }
            catch (System.Runtime.InteropServices.COMException)
                {
                DgnDisplayUIUtilities.OutputWarning(DgnDisplayUIStrings.ClipboardSummary_PasteGenericError, DgnDisplayUIStrings.ClipboardError_GenericCOMException);
                }
            }

        if (args.CanExecute)
            EditorUICommands.PasteCommand.GetMetaData().DisabledExplanation = null;
        else
            EditorUICommands.PasteCommand.GetMetaData().DisabledExplanation = DgnDisplayUIStrings.ToolTip_NoRecognizedClipboardFormats;
        }

    /// <summary>
    /// Checks Unicode text and then ANSI text. When both formats are present, the ANSI result is
    /// the one kept, because it is assigned last. A clipboard COM failure is reported as a warning
    /// and leaves whatever value had been set before it.
    /// </summary>
    private void CanExecutePasteUnformattedCommand(object sender, CanExecuteRoutedEventArgs args)
        {
        string unicodeString = null, ansiString = null;

        args.Handled = true;
        args.CanExecute = false;  // this is the default

        try
            {
            if (Clipboard.ContainsData(DataFormats.UnicodeText))
                {
                unicodeString = Clipboard.GetData(DataFormats.UnicodeText) as string;
                args.CanExecute = (!string.IsNullOrEmpty(unicodeString));
                }
            if (Clipboard.ContainsData(DataFormats.Text))
                {
                ansiString = Clipboard.GetData(DataFormats.Text) as string;
                args.CanExecute = (!string.IsNullOrEmpty(ansiString));
                }
            }
        catch (System.Runtime.InteropServices.COMException)
            {
            DgnDisplayUIUtilities.OutputWarning(DgnDisplayUIStrings.ClipboardSummary_PasteGenericError, DgnDisplayUIStrings.ClipboardError_GenericCOMException);
            }

        if (args.CanExecute)
            EditorUICommands.PasteUnformattedCommand.GetMetaData().DisabledExplanation = null;
        else
            EditorUICommands.PasteUnformattedCommand.GetMetaData().DisabledExplanation = DgnDisplayUIStrings.ToolTip_NoPlainTextClipboardFormats;
        }

    /// <summary>
    /// Always available.
    /// </summary>
    private void CanExecuteOpenEditorPreferencesCommand(object sender, CanExecuteRoutedEventArgs args)
        {
        args.Handled = true;
        args.CanExecute = true;
        }
    #endregion
    #region Text Attributes
    #region Bold
    private void CanExecuteBoldCommand(object sender, CanExecuteRoutedEventArgs args)
        {
        args.Handled = true;
        // Only bold depends on the insert style; italic and underline are always available.
        args.CanExecute = this.InsertStyle.IsBoldAllowed;
        }

    /// <summary>
    /// Any state other than NoAction, including False, is switched to NoAction; NoAction becomes
    /// True.
    /// </summary>
    private void ExecuteBoldCommand(object sender, ExecutedRoutedEventArgs args)
        {
        args.Handled = true;

        // Toggle between NoAction and True.
        if (UI.Controls.Wpf.IconToggleState.NoAction == this.InsertStyle.IsBold)
            this.InsertStyle.IsBold = UI.Controls.Wpf.IconToggleState.True;
        else
            this.InsertStyle.IsBold = UI.Controls.Wpf.IconToggleState.NoAction;
        }
    #endregion
    #region Italic
    private void CanExecuteItalicCommand(object sender, CanExecuteRoutedEventArgs args)
        {
        args.Handled = true;
        args.CanExecute = true;
        }

    private void ExecuteItalicCommand(object sender, ExecutedRoutedEventArgs args)
        {
        args.Handled = true;

        // Toggle between NoAction and True.
        if (UI.Controls.Wpf.IconToggleState.NoAction == this.InsertStyle.IsItalic)
            this.InsertStyle.IsItalic = UI.Controls.Wpf.IconToggleState.True;
        else
            this.InsertStyle.IsItalic = UI.Controls.Wpf.IconToggleState.NoAction;
        }
    #endregion
    #region Underline
    private void CanExecuteUnderlineCommand(object sender, CanExecuteRoutedEventArgs args)
        {
        args.Handled = true;
        args.CanExecute = true;
        }

    private void ExecuteUnderlineCommand(object sender, ExecutedRoutedEventArgs args)
        {
        args.Handled = true;

        // Toggle between NoAction and True.
        if (UI.Controls.Wpf.IconToggleState.NoAction == this.InsertStyle.IsUnderline)
            this.InsertStyle.IsUnderline = UI.Controls.Wpf.IconToggleState.True;
        else
            this.InsertStyle.IsUnderline = UI.Controls.Wpf.IconToggleState.NoAction;
        }
    #endregion
    #region Insert Stacked Fraction
    private void OnStackedFractionInserted (StackedFractionType fractionType, StackedFractionAlignment fractionAlignment)
        {
        // Remembers the type and alignment of the last inserted fraction in Preferences.
        Preferences.SetLastStackedFractionType (fractionType);
        Preferences.SetLastStackedFractionAlignment (fractionAlignment);
        }
    #endregion
    #endregion

    #region Fields and Forms
    /// <summary>
    /// Each CanExecute query also rewrites the command's display name and its menu tooltip
    /// metadata.
    /// </summary>
    private void CanExecuteFieldDialogCommand(object sender, CanExecuteRoutedEventArgs args)
        {
        args.Handled = true;
        args.CanExecute = true;
        ((InsertMakeEditRoutedCommand)args.Command).GetMetaData().EffectiveName = DgnDisplayUIStrings.ItemLabel_InsertField;
        ((InsertMakeEditRoutedCommand)args.Command).GetMetaData().MenuItemToolTipText = "***WIP***";
        }

    private void ExecuteFieldDialogCommand(object sender, ExecutedRoutedEventArgs args)
        {
        MessageBox.Show("***WIP***", "Insert/Edit Field", MessageBoxButton.OK, MessageBoxImage.Asterisk);
        args.Handled = true;
        }
    #endregion
    #region Change Case
    private unsafe void CanExecuteChangeCaseCommand(object sender, CanExecuteRoutedEventArgs args)
        {
        args.Handled = true;
        // Disabled on an empty text block, with an explanation the UI can show; otherwise the
        // explanation is cleared.
        if (m_textBlock->IsEmpty())
            {
            args.CanExecute = false;
            EditorUICommands.ChangeCaseCommand.GetMetaData().DisabledExplanation = DgnDisplayUIStrings.ToolTip_NoText;
            }
        else
            {
            args.CanExecute = true;
            EditorUICommands.ChangeCaseCommand.GetMetaData().DisabledExplanation = null;
            }
        }
    #endregion
    #region Spell Check
    /// <summary>
    /// Created once; its four event handlers are subscribed once, when it is created.
    /// </summary>
    private DgnSpellCheckUIBase GetSpellCheckControl()
        {
        DgnSpellCheckUIBase cs = m_spellCheckControl;
        if (null != cs)
            return cs;

        m_spellCheckControl = DgnSpellCheckUIFactory.Create(this);
        m_spellCheckControl.BadWordFound += OnSpellCheckBadWordFound;
        m_spellCheckControl.CloseRequested += OnSpellCheckCloseRequested;
        m_spellCheckControl.SpellCheckCompleted += OnSpellCheckCompleted;
        m_spellCheckControl.WordChanged += OnDgnSpellCheckWordChanged;

        return m_spellCheckControl;
        }

    /// <summary>
    /// Creating the window also creates the spell check control, because the control is its
    /// Content.
    /// </summary>
    private Window GetSpellCheckWindow()
        {
        Window window = m_spellCheckWindow;
        if (null != window)
            return window;

        m_spellCheckWindow = new Window();
        m_spellCheckWindow.Background = SystemColors.ControlBrush;
        m_spellCheckWindow.Closing += OnSpellCheckWindowClosing;
        m_spellCheckWindow.Content = GetSpellCheckControl();
        m_spellCheckWindow.Owner = this;
        m_spellCheckWindow.ResizeMode = ResizeMode.NoResize;
        m_spellCheckWindow.Title = DgnDisplayUIStrings.WindowTitle_SpellCheck;
        m_spellCheckWindow.WindowStyle = WindowStyle.ToolWindow;

        window = m_spellCheckWindow;
        return window;
        }

    private unsafe void CanExecuteSpellCheckCommand(object sender, CanExecuteRoutedEventArgs args)
        {
        args.Handled = true;
        // Same rule as change case: an empty text block disables the command and sets the
        // explanation.
        if (m_textBlock->IsEmpty())
            {
            args.CanExecute = false;
            EditorUICommands.SpellCheckCommand.GetMetaData().DisabledExplanation = DgnDisplayUIStrings.ToolTip_NoText;
            }
        else
            {
            args.CanExecute = true;
            EditorUICommands.SpellCheckCommand.GetMetaData().DisabledExplanation = null;
            }
        }

    private void OnSpellCheckCloseRequested(object sender, RoutedEventArgs args)
        {
        // A close request passes false to CloseSpellCheck; completing the check passes true.
        CloseSpellCheck(false);
        }

    private void OnSpellCheckWindowClosing(object sender, CancelEventArgs args)
        {
        // We keep this window alive and simply hide it.
        args.Cancel = true;
        // The window is only hidden, so GetSpellCheckWindow can return it again later.
        GetSpellCheckWindow().Hide();
        }

    private void OnSpellCheckCompleted(object sender, RoutedEventArgs args)
        {
        CloseSpellCheck(true);
        }
    #endregion
    #region Toggle Ruler
    private void CanExecuteToggleRulerCommand(object sender, CanExecuteRoutedEventArgs args)
        {
        args.Handled = true;
        args.CanExecute = true;
        }

    private void ExecuteToggleRulerCommand(object sender, ExecutedRoutedEventArgs args)
        {
        // Flips the stored preference; nothing else is done here.
        Preferences.ShouldShowRuler = ! Preferences.ShouldShowRuler;
        args.Handled = true;
        }
    #endregion
    #region Color Picker
    /// <summary>
    /// Builds a converter tied to the file that owns the text block's model, then converts the
    /// chosen WPF color back into a TextColorRep that becomes the insert style's color.
    /// </summary>
    private unsafe void OnForeColorSelected(object sender, RoutedEventArgs args)
        {
        TextColorRepToWpfColorConverter converter = new TextColorRepToWpfColorConverter();
        converter.SetFile (m_textBlock->GetDgnModelP()->GetDgnFileP());

        Color color = ((BasicRgbPicker) args.Source).SelectedColor;

        this.InsertStyle.Color = (TextColorRep) converter.ConvertBack (color, typeof(TextColorRep), null, null);
        }

    /// <summary>
    /// Marking the press handled stops it from routing further up the element tree.
    /// </summary>
    private void OnUnhandledColorPickerMouseDown(object sender, MouseButtonEventArgs args)
        {
        args.Handled = true;
        }
    #endregion
    #region Font Height Editor
    /// <summary>
    /// Accepts the text from either a TextBox or a ComboBox; any other sender throws
    /// ArgumentException.
    /// </summary>
    private static void AcceptFontHeightValue(object sender)
        {
        TextBox textBox = sender as TextBox;
        BindingExpression expression;
        string text;

        if (null != textBox)
            {
            text = textBox.Text;
            expression = textBox.GetBindingExpression(TextBox.TextProperty);
            }
        else
            {
            ComboBox comboBox = sender as ComboBox;
            if (null == comboBox)
                throw new ArgumentException();
            text = comboBox.Text;
            expression = comboBox.GetBindingExpression(ComboBox.TextProperty);
            }

        // If you provide only a null value, you are actually canceling!
        if (string.IsNullOrEmpty(text))
            expression.UpdateTarget();
        else
            {
            // Pushes the text into the bound source; if that fails (status UpdateSourceError), the
            // display is reloaded so it shows the previous height again.
            expression.UpdateSource();

            // Revert on failure.
            if (BindingStatus.UpdateSourceError == expression.Status)
                expression.UpdateTarget();
            }
        }

    private void OnFontHeightEditorPreviewKeyDown (object sender, KeyEventArgs args)
        {
        // Also cover numeric enters
        if (Key.Return == args.Key || Key.Return == args.Key || Key.Tab == args.Key)
            {
            // Handling the key stops Tab and Return from doing their usual WPF work; the value is
            // committed and focus goes back to the viewport.
            args.Handled = true;
            AcceptFontHeightValue (sender);
            SendFocusToViewport();
            }
        }

    private void OnFontHeightEditorSelectionChanged (object sender, SelectionChangedEventArgs args)
        {
        // Acts only when exactly one item was added. The item's text is copied into Text first, so
        // the commit reads the chosen value.
        if (1 == args.AddedItems.Count)
            {
            args.Handled = true;
            ((ComboBox) sender).Text = args.AddedItems[0].ToString();
            AcceptFontHeightValue (sender);
            SendFocusToViewport();
            }
        }
    #endregion
    #endregion

    /// <summary>
    /// Private key, so only this class can set Preferences.
    /// </summary>
    private static readonly DependencyPropertyKey PreferencesPropertyKey =
        DependencyProperty.RegisterReadOnly
            (
            "Preferences", typeof (FullEditorPreferences), typeof(FullEditorWindow),
            new FrameworkPropertyMetadata()
            );
    /// <summary>
    /// Public identifier that bindings and readers use, such as the list dialog's binding in
    /// OnListToolBarItemVisibilitiesClick.
    /// </summary>
    public static readonly DependencyProperty PreferencesProperty = PreferencesPropertyKey.DependencyProperty;
    }
}
