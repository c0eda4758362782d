/*
 * Wraps one custom control of type T and presents it through several UI interfaces by forwarding
 * every member to one of four collaborators passed to the constructor. The class keeps no state of
 * its own beyond those references. Element, layout, mouse, loading, tooltip and drag members go to
 * the element adapter. The auto-tab flags go to the auto-tab extension, grid tabbing goes to the
 * embeddable control, and focus goes to the focusable. Reads and writes pass straight through, so
 * a value set here is whatever the collaborator then reports.
 */
using System;
using System.Drawing;

namespace Brimeto.Sdk.UI
{
  public class UICustomControlController<T> : IUICustomControl<T>, IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter, IFocusable, IAutoTabExt
    where T : ICustomControl
  {
    /// <summary>
    /// The constructor stores each argument unchecked, so a null collaborator only shows up as a
    /// NullReferenceException the first time a member that forwards to it is used.
    /// </summary>
    public UICustomControlController(T customController, IUIElementAdapter uiElementAdapter, IAutoTabExt autoTabExt, IEmbeddableAutoTabControl embeddableAutoTabControl, IFocusable focusable)
    {
      _control = customController;
      _uiElementAdapter = uiElementAdapter;
      _autoTabExt = autoTabExt;
      _embeddableAutoTabControl = embeddableAutoTabControl;
      _focusable = focusable;
    }

    /// <summary>
    /// Returns the control given at construction; the backing field is readonly, so it is fixed for
    /// the wrapper's lifetime.
    /// </summary>
    public T Control => _control;

    public string Name
    {
      get => _uiElementAdapter.Name;
      set => _uiElementAdapter.Name = value;
    }

    public object Tag
    {
      get => _uiElementAdapter.Tag;
      set => _uiElementAdapter.Tag = value;
    }

    public CuiVisibility Visibility
    {
      get => _uiElementAdapter.Visibility;
      set => _uiElementAdapter.Visibility = value;
    }

    public CuiHeight Height
    {
      get => _uiElementAdapter.Height;
      set => _uiElementAdapter.Height = value;
    }

    public CuiWidth Width
    {
      get => _uiElementAdapter.Width;
      set => _uiElementAdapter.Width = value;
    }

    public bool IsEnabled
    {
      get => _uiElementAdapter.IsEnabled;
      set => _uiElementAdapter.IsEnabled = value;
    }

    public Action<IUIElementAdapter> OnIsVisibleChangedAction
    {
      get => _uiElementAdapter.OnIsVisibleChangedAction;
      set => _uiElementAdapter.OnIsVisibleChangedAction = value;
    }

    public Func<MenuItemController> ContextMenuFunc
    {
      get => _uiElementAdapter.ContextMenuFunc;
      set => _uiElementAdapter.ContextMenuFunc = value;
    }

    /// <summary>
    /// These two flags are served by the auto-tab extension rather than the element adapter, so the
    /// two can hold settings that differ.
    /// </summary>
    public bool AutoTabExtVisible
    {
      get => _autoTabExt.AutoTabExtVisible;
      set => _autoTabExt.AutoTabExtVisible = value;
    }

    public bool AutoTabExtSkip
    {
      get => _autoTabExt.AutoTabExtSkip;
      set => _autoTabExt.AutoTabExtSkip = value;
    }

    /// <summary>
    /// Grid tabbing and the tab count belong to the embeddable auto-tab control, the third
    /// collaborator.
    /// </summary>
    public bool AutoTabInGrid
    {
      get => _embeddableAutoTabControl.AutoTabInGrid;
      set => _embeddableAutoTabControl.AutoTabInGrid = value;
    }

    public int TabsNeeded
    {
      get => _embeddableAutoTabControl.TabsNeeded;
      set => _embeddableAutoTabControl.TabsNeeded = value;
    }

    /// <summary>
    /// Focus is not tracked here; both the call result and Focused are read live from the focusable
    /// collaborator.
    /// </summary>
    public bool Focus() => _focusable.Focus();

    public bool Focused => _focusable.Focused;

    public Action OnGotFocusAction
    {
      get => _focusable.OnGotFocusAction;
      set => _focusable.OnGotFocusAction = value;
    }

    public Action OnLostFocusAction
    {
      get => _focusable.OnLostFocusAction;
      set => _focusable.OnLostFocusAction = value;
    }

    /// <summary>
    /// Margin, load and unload, and mouse members go back to the element adapter, which serves
    /// IHaveMarginConfig, IHandleLoadedAndUnloaded and IMouseEventAdapter as well as
    /// IUIElementAdapter.
    /// </summary>
    public CuiMarginConfig MarginConfig
    {
      get => _uiElementAdapter.MarginConfig;
      set => _uiElementAdapter.MarginConfig = value;
    }

    public Action LoadedAction
    {
      get => _uiElementAdapter.LoadedAction;
      set => _uiElementAdapter.LoadedAction = value;
    }

    public Action UnloadedAction
    {
      get => _uiElementAdapter.UnloadedAction;
      set => _uiElementAdapter.UnloadedAction = value;
    }

    public Action<CuiModifierKeys> OnMouseDownAction
    {
      get => _uiElementAdapter.OnMouseDownAction;
      set => _uiElementAdapter.OnMouseDownAction = value;
    }

    public Action OnMouseEnterAction
    {
      get => _uiElementAdapter.OnMouseEnterAction;
      set => _uiElementAdapter.OnMouseEnterAction = value;
    }

    public Action OnMouseLeaveAction
    {
      get => _uiElementAdapter.OnMouseLeaveAction;
      set => _uiElementAdapter.OnMouseLeaveAction = value;
    }

    public Action<CuiModifierKeys> OnMouseClickAction
    {
      get => _uiElementAdapter.OnMouseClickAction;
      set => _uiElementAdapter.OnMouseClickAction = value;
    }

    public Action<CuiModifierKeys> OnMouseDoubleClickAction
    {
      get => _uiElementAdapter.OnMouseDoubleClickAction;
      set => _uiElementAdapter.OnMouseDoubleClickAction = value;
    }

    public Action<Point> OnMouseMoveAction
    {
      get => _uiElementAdapter.OnMouseMoveAction;
      set => _uiElementAdapter.OnMouseMoveAction = value;
    }

    public Func<ICommandControlsService, IUIElementAdapter> ToolTipFunc
    {
      get => _uiElementAdapter.ToolTipFunc;
      set => _uiElementAdapter.ToolTipFunc = value;
    }

    /// <summary>
    /// The callback receives the new width and height as one tuple, exactly as the adapter supplies
    /// them.
    /// </summary>
    public Action<(double newWidth, double newHeight)> OnSizeChangedAction
    {
      get => _uiElementAdapter.OnSizeChangedAction;
      set => _uiElementAdapter.OnSizeChangedAction = value;
    }

    public double MinWidth
    {
      get => _uiElementAdapter.MinWidth;
      set => _uiElementAdapter.MinWidth = value;
    }

    public double MinHeight
    {
      get => _uiElementAdapter.MinHeight;
      set => _uiElementAdapter.MinHeight = value;
    }

    public Func<(string dataFormat, object item, CuiDragDropEffects effect)> GetDragDataFunc
    {
      get => _uiElementAdapter.GetDragDataFunc;
      set => _uiElementAdapter.GetDragDataFunc = value;
    }

    /// <summary>
    /// All references are readonly and assigned only in the constructor, so the forwarding targets
    /// never change after construction.
    /// </summary>
    private readonly T _control;
    private readonly IUIElementAdapter _uiElementAdapter;
    private readonly IAutoTabExt _autoTabExt;
    private readonly IEmbeddableAutoTabControl _embeddableAutoTabControl;
    private readonly IFocusable _focusable;
  }
}
