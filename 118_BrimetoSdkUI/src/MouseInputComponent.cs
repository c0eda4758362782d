/*
 * Connects a host control to a gesture dispatcher so that, while the control has focus, view
 * mouse, cursor, context-menu and digitizer events reach the control's ISupportMouseInput
 * implementation and optional delegate hooks. The constructor subscribes to focus and unload
 * notifications. Gaining focus pushes the view handlers onto the dispatcher once, and losing focus
 * or unloading removes them and clears the installed flag. Each digitizer handler kind has a
 * request flag and a pushed flag, so pushes and removals can be repeated without effect and
 * property setters can add or drop single handlers while focused. The picking helpers build a
 * square aperture around a page point from the input settings' PickAperture and query the view's
 * container, saving and restoring the query cache's ClearExternalGraphics flag around the query.
 */
using Autofac;
using Microsoft.Extensions.Logging;
using ReactiveUI;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Dynamic;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.Units;
using Brimeto.Vce.Annotations;
using Brimeto.Vce.Core.Query;
using Brimeto.Vce.DigitalTerrainModel;
using Brimeto.Vce.Display;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.SnapIn.Reactive;
using Brimeto.Vce.Interfaces.Tools.Properties;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Logging.Client;
using Brimeto.Vce.Queries;
using Brimeto.Vce.Solution;
using Brimeto.Vce.Solution.SettingsStoring;
using Brimeto.Vce.Style.Impl;
using Brimeto.Vce.StyleSecurity;
using Brimeto.Vce.UserInterfaces;
using Brimeto.Vce.UserInterfaces.BaseSupport;
using Brimeto.Vce.UserInterfaces.ClientViews;
using Brimeto.Vce.UserInterfaces.ViewCursors;
using Brimeto.Vce.UserInterfaces.Views;
using Brimeto.Vce.Utilities;
using Point = System.Drawing.Point;

namespace Brimeto.Sdk.UI
{
  public partial class MouseInputComponent : IAllowMouseInput, IMouseInputProperties
  {
    /// <summary>
    /// Taken from clientSupport in the constructor; every push, remove and cursor redisplay goes
    /// through this dispatcher.
    /// </summary>
    private IGestureDispatcher m_GestureDispatcher;

    /// <summary>
    /// Supplies PickAperture for the pick helpers and the assumed project for InputProject and
    /// filtering.
    /// </summary>
    private IInputSettings m_InputSettings;

    protected const int WM_DelayedAutoTab = 1051;

    /// <summary>
    /// True from a handler install on focus until the next lost-focus or unload; it keeps the five
    /// view handlers from being pushed twice in one focus period.
    /// </summary>
    private bool m_HandlersInstalled;

    /// <summary>
    /// Read only when focus is gained; when false, gaining focus pushes nothing and only redisplays
    /// the cursor.
    /// </summary>
    private bool m_InstallHandlers = true;

    /// <summary>
    /// Master switch for digitizer handlers; the request flags below are only acted on while this
    /// is true.
    /// </summary>
    private bool m_DigitizerInputEnabled = true;

    /// <summary>
    /// Request flags set through the *Implemented properties; they record which digitizer handlers
    /// should be on the dispatcher while focused.
    /// </summary>
    private bool m_DoDigitizerUp;

    private bool m_DoDigitizerDown;

    private bool m_DoDigitizerStreaming;

    private bool m_DoDigitizerRawUp;

    private bool m_DoDigitizerRawStreaming;

    /// <summary>
    /// Pushed flags mirror what is currently on the dispatcher; each Push and Remove helper checks
    /// and flips its own flag, so repeated calls do nothing.
    /// </summary>
    private bool m_DigitizerUpHandlerPushed;

    private bool m_DigitizerDownHandlerPushed;

    private bool m_DigitizerStreamingHandlerPushed;

    private bool m_DigitizerRawUpHandlerPushed;

    private bool m_DigitizerRawStreamingHandlerPushed;

    /// <summary>
    /// The digitizer cursor handler is shared by the up, down and streaming kinds and is pushed
    /// only while IsValidDigitizerHandler holds.
    /// </summary>
    private bool m_DigitizerCursorHandlerPushed;

    /// <summary>
    /// Backing field for the virtual LockedCoordinateSystem property; the constructor sets it to
    /// null.
    /// </summary>
    protected Brimeto.Vce.Interfaces.SnapIn.ICoordinateSystemDefinition m_LockedCoordinateSystem;

    /// <summary>
    /// Called by DoAutomaticTab to move focus on; it is invoked without a null check, so it must be
    /// set whenever AutoTab can be true.
    /// </summary>
    private readonly Action NextControlAction;

    /// <summary>
    /// Optional; DoAutomaticTab checks it for null before calling it.
    /// </summary>
    private readonly Action ProcessTabsInEmbeddableControlGridAction;

    private IFocusable FocusableBase;

    private ISupportMouseInput SupportMouseInputBase;

    /// <summary>
    /// Passed as the sender when ShowGdiCursor is raised.
    /// </summary>
    private object m_Control;

    private bool m_AutoTab;

    private bool m_KeyboardOnlyInput;

    /// <summary>
    /// Starts as ShowHostCursorUnlessHandled; ComboBoxBaseShowCursorHandler calls it after the
    /// AllowMouseInput gate and skips it when set to null.
    /// </summary>
    public Action<ICollection, IViewSupportsCursor, Point, ShowCursorArgs> ShowCursorAction
    {
      get;
      set;
    }

    /// <summary>
    /// Optional hook; when null, an allowed mouse move is dropped without further action.
    /// </summary>
    public Action<IViewSupportsCursor, IMouseEventArgsAdapter> MouseMoveInViewAction
    {
      get;
      set;
    }

    /// <summary>
    /// Optional hook run after LastPickedCoordinateSystemDefinition has been updated for the mouse
    /// down.
    /// </summary>
    public Action<IViewSupportsCursor, IMouseEventArgsAdapter> MouseDownInViewAction
    {
      get;
      set;
    }

    /// <summary>
    /// Nothing is pushed here; handlers go onto the dispatcher at the first got-focus. The
    /// predicate lists start empty, so AllowContextMenu passes every view until a predicate is
    /// added. clientSupport, focusable and loadedAndUnloaded are dereferenced immediately and must
    /// be non-null.
    /// </summary>
    public MouseInputComponent(object control, IClientSupport clientSupport, Action nextControlAction, IFocusable focusable, IHandleLoadedAndUnloaded loadedAndUnloaded, ISupportMouseInput supportMouse, Action processTabsInEmbeddableControlGridAction = null)
    {
        AllowedCStypes = new List<Brimeto.Vce.Interfaces.SnapIn.CoordinateSystemtype>();
        AllowMouseInputFuncs = new List<Func<IViewSupportsCursor, bool>>();
        AllowContextMenuFuncs = new List<Func<IViewSupportsCursor, bool>>();
        this.m_GestureDispatcher = clientSupport.GestureDispatcher;
        this.m_InputSettings = clientSupport.InputSettings;
        this.FocusableBase = focusable;
        this.NextControlAction = nextControlAction;
        this.ProcessTabsInEmbeddableControlGridAction = processTabsInEmbeddableControlGridAction;
        this.m_LockedCoordinateSystem = null;
        this.SupportMouseInputBase = supportMouse;
        this.ShowCursorAction = ShowHostCursorUnlessHandled;
        this.KeyboardOnlyInput = false;
        FocusableBase.OnLostFocusAction += this.OnLostFocus;
        loadedAndUnloaded.UnloadedAction += this.OnUnloaded;
        FocusableBase.OnGotFocusAction += this.DigitzerCursorSupportHandlerGotFocus;
        this.m_Control = control;
    }

    /// <summary>
    /// Default ShowCursorAction: if a caller has marked args as handled, the host cursor is left as
    /// it is; otherwise the view is set to a user-controlled cursor.
    /// </summary>
    private static void ShowHostCursorUnlessHandled(ICollection collection, IViewSupportsCursor cursor, Point point, ShowCursorArgs args)
    {
      if (args.Handled)
      {
        return;
      }
      cursor.HostCursor = Brimeto.Sdk.UserInterfaces.ViewCursorType.kUserControlled;
    }

    public bool AutoTab
    {
      get
      {
        return this.m_AutoTab;
      }
      set
      {
        this.m_AutoTab = value;
      }
    }

    public bool KeyboardOnlyInput
    {
      get
      {
        return this.m_KeyboardOnlyInput;
      }
      set
      {
        this.m_KeyboardOnlyInput = value;
      }
    }

    /// <summary>
    /// The grid action runs first, whatever AutoTab and focus are; moving to the next control needs
    /// both AutoTab and focus.
    /// </summary>
    public void DoAutomaticTab()
    {
      Action processTabsInEmbeddableControlGridAction = this.ProcessTabsInEmbeddableControlGridAction;
      if (processTabsInEmbeddableControlGridAction != null)
      {
        processTabsInEmbeddableControlGridAction();
      }
      if (!this.AutoTab)
      {
        return;
      }
      if (!this.FocusableBase.Focused)
      {
        return;
      }
      this.NextControlAction();
    }

    /// <summary>
    /// Set on each allowed mouse down; it becomes null when the view's container is not an
    /// ISpacialContainer, overwriting the earlier value.
    /// </summary>
    public Brimeto.Vce.Interfaces.SnapIn.ICoordinateSystemDefinition LastPickedCoordinateSystemDefinition
    {
      get; private set;
    }

    public virtual Brimeto.Vce.Interfaces.SnapIn.ICoordinateSystemDefinition LockedCoordinateSystem
    {
      get
      {
        return this.m_LockedCoordinateSystem;
      }
      set
      {
        this.m_LockedCoordinateSystem = value;
      }
    }

    /// <summary>
    /// The constructor sets this to an empty list.
    /// </summary>
    public List<Brimeto.Vce.Interfaces.SnapIn.CoordinateSystemtype> AllowedCStypes
    {
      get; set;
    }

    /// <summary>
    /// Only consulted when focus is gained, so changing it while focused neither adds nor removes
    /// handlers until the next focus.
    /// </summary>
    public bool InstallHandlers
    {
      get
      {
        return this.m_InstallHandlers;
      }
      set
      {
        this.m_InstallHandlers = value;
      }
    }

    /// <summary>
    /// Enabling while focused pushes every requested digitizer handler at once; enabling while
    /// unfocused waits for the next got-focus. Disabling removes all six digitizer handlers,
    /// including the cursor one, whatever the focus state, and leaves the request flags as they
    /// are.
    /// </summary>
    public bool DigitizerInputEnabled
    {
      get
      {
        return this.m_DigitizerInputEnabled;
      }
      set
      {
        if (this.m_DigitizerInputEnabled != value)
        {
          this.m_DigitizerInputEnabled = value;
          if (value)
          {
            if (this.FocusableBase.Focused)
            {
              this.PushDigitizerHandlers();
            }
          }
          else
          {
            this.RemoveCursorDigitizerHandlers();
          }
        }
      }
    }

    public Func<IViewSupportsCursor, bool> ValidateMouseInputFunc
    {
      get; set;
    }

    /// <summary>
    /// Created empty in the constructor; callers add predicates to the list rather than replacing
    /// it.
    /// </summary>
    public List<Func<IViewSupportsCursor, bool>> AllowMouseInputFuncs
    {
      get; private set;
    }

    /// <summary>
    /// Both project members read straight through to the input settings, so they follow its assumed
    /// project.
    /// </summary>
    public IObservable<IProject> InputProjectObservable
    {
      get
      {
        return this.m_InputSettings.AssumedProjectObservable;
      }
    }

    public IProject InputProject
    {
      get
      {
        return this.m_InputSettings.AssumedProject;
      }
    }

    public List<Func<IViewSupportsCursor, bool>> AllowContextMenuFuncs
    {
      get; private set;
    }

    /// <summary>
    /// Every predicate must return true and the first false ends the loop. With [v =&gt; true, v
    /// =&gt; false] the result is false after the second call, and an empty list returns true.
    /// </summary>
    private bool AllowContextMenu(IViewSupportsCursor view)
    {
      foreach (Func<IViewSupportsCursor, bool> func in AllowContextMenuFuncs)
      {
        if (!func(view))
        {
          return false;
        }
      }
      return true;
    }

    /// <summary>
    /// Turning on pushes the up handler and the shared cursor handler only when focused with
    /// digitizer input enabled; otherwise PushDigitizerHandlers picks the flag up on the next
    /// focus. Turning off drops the cursor handler only if neither down nor streaming is still
    /// requested: with up and streaming on, switching up off keeps the cursor handler.
    /// </summary>
    public bool DigitizerUpImplemented
    {
      get
      {
        return this.m_DoDigitizerUp;
      }
      set
      {
        if (this.m_DoDigitizerUp != value)
        {
          this.m_DoDigitizerUp = value;
          if (value)
          {
            if (this.FocusableBase.Focused && this.m_DigitizerInputEnabled)
            {
              this.PushDigitizerUpHandler();
              this.PushDigitizerCursorHandler();
            }
          }
          else
          {
            this.RemoveDigitizerUpHandler();
            if (!this.IsValidDigitizerHandler())
            {
              this.RemoveDigitizerCursorHandler();
            }
          }
        }
      }
    }

    /// <summary>
    /// Same pattern as DigitizerUpImplemented, for the down handler.
    /// </summary>
    public bool DigitizerDownImplemented
    {
      get
      {
        return this.m_DoDigitizerDown;
      }
      set
      {
        if (this.m_DoDigitizerDown != value)
        {
          this.m_DoDigitizerDown = value;
          if (value)
          {
            if (this.FocusableBase.Focused && this.m_DigitizerInputEnabled)
            {
              this.PushDigitizerDownHandler();
              this.PushDigitizerCursorHandler();
            }
          }
          else
          {
            this.RemoveDigitizerDownHandler();
            if (!this.IsValidDigitizerHandler())
            {
              this.RemoveDigitizerCursorHandler();
            }
          }
        }
      }
    }

    /// <summary>
    /// Same pattern as DigitizerUpImplemented, for the streaming handler.
    /// </summary>
    public bool DigitizerStreamingImplemented
    {
      get
      {
        return this.m_DoDigitizerStreaming;
      }
      set
      {
        if (this.m_DoDigitizerStreaming != value)
        {
          this.m_DoDigitizerStreaming = value;
          if (value)
          {
            if (this.FocusableBase.Focused)
            {
              bool digitizerInputEnabled = this.m_DigitizerInputEnabled;
              
              if (digitizerInputEnabled)
              {
                this.PushDigitizerStreamingHandler();
                this.PushDigitizerCursorHandler();
              }
              
            }
            
          }
          else
          {
            this.RemoveDigitizerStreamingHandler();
            if (!this.IsValidDigitizerHandler())
            {
              this.RemoveDigitizerCursorHandler();
              
            }
            
          }
          
        }
        
      }
      
    }

    /// <summary>
    /// Unlike the up, down and streaming kinds, the raw kinds never push or remove the digitizer
    /// cursor handler, because IsValidDigitizerHandler ignores the raw flags.
    /// </summary>
    public bool DigitizerRawUpImplemented
    {
      get
      {
        return this.m_DoDigitizerRawUp;
      }
      set
      {
        if (this.m_DoDigitizerRawUp != value)
        {
          this.m_DoDigitizerRawUp = value;
          if (value)
          {
            if (this.FocusableBase.Focused)
            {
              bool digitizerInputEnabled = this.m_DigitizerInputEnabled;
              if (digitizerInputEnabled)
              {
                this.PushDigitizerRawUpHandler();
              }
            }
          }
          else
          {
            this.RemoveDigitizerRawUpHandler();
          }
        }
      }
    }

    /// <summary>
    /// Same pattern as DigitizerRawUpImplemented, for the raw streaming handler.
    /// </summary>
    public bool DigitizerRawStreamingImplemented
    {
      get
      {
        return this.m_DoDigitizerRawStreaming;
      }
      set
      {
        
        if (this.m_DoDigitizerRawStreaming != value)
        {
          
          this.m_DoDigitizerRawStreaming = value;
          
          if (value)
          {
            
            if (this.FocusableBase.Focused)
            {
              
              bool digitizerInputEnabled = this.m_DigitizerInputEnabled;
              
              if (digitizerInputEnabled)
              {
                
                this.PushDigitizerRawStreamingHandler();
                
              }
              
            }
            
          }
          else
          {
            
            this.RemoveDigitizerRawStreamingHandler();
            
          }
          
        }
        
      }
      
    }
    
    /// <summary>
    /// Installs the five view handlers once per focus period, then the digitizer handlers if
    /// enabled, and sets m_HandlersInstalled last. The cursor is redisplayed in every case, even
    /// when InstallHandlers is false or the handlers are already installed.
    /// </summary>
    private void DigitzerCursorSupportHandlerGotFocus()
    {
      
      if (this.m_InstallHandlers)
      {
        
        if (!this.m_HandlersInstalled)
        {
          
          // These five are pushed in the same order that OnLostFocus removes them.
          this.m_GestureDispatcher.PushActiveContextVerbsHandler(new GetContextVerbsHandler(this.GetContextMenuItems));
          
          this.m_GestureDispatcher.PushActiveShowCursorHandler(new ShowCursorHandler(this.ComboBoxBaseShowCursorHandler));
          
          this.m_GestureDispatcher.PushActiveMouseMoveHandler(new ViewMouseEventHandler(this.MouseMoveInViewHandler));
          
          this.m_GestureDispatcher.PushActiveMouseDownHandler(new ViewMouseEventHandler(this.DoMouseDown));
          
          this.m_GestureDispatcher.PushActiveMouseUpHandler(new ViewMouseEventHandler(this.DoMouseUp));
          
          bool digitizerInputEnabled = this.m_DigitizerInputEnabled;
          
          if (digitizerInputEnabled)
          {
            this.PushDigitizerHandlers();
          }
          
          this.m_HandlersInstalled = true;
          
        }
        
      }
      
      this.m_GestureDispatcher.RedisplayCursor();
      
    }

    /// <summary>
    /// Mouse up goes only to SupportMouseInputBase after the AllowMouseInput gate; there is no
    /// delegate hook for it.
    /// </summary>
    private void DoMouseUp(IViewSupportsCursor view, IMouseEventArgsAdapter args)
    {
      if (!this.AllowMouseInput(view))
      {
        return;
      }
      this.SupportMouseInputBase.MouseUpInView(view, args);
    }

    /// <summary>
    /// The coordinate system is recorded before the hook runs, so MouseDownInViewAction can read
    /// LastPickedCoordinateSystemDefinition for this click.
    /// </summary>
    private void DoMouseDown(IViewSupportsCursor view, IMouseEventArgsAdapter args)
    {
      if (!this.AllowMouseInput(view))
      {
        return;
      }
      
      Brimeto.Vce.Interfaces.SnapIn.ISpacialContainer spacialContainer = view.ViewContainer as Brimeto.Vce.Interfaces.SnapIn.ISpacialContainer;
      
      this.LastPickedCoordinateSystemDefinition = ((spacialContainer == null) ? null : spacialContainer.CoordinateSystemDefinition);
      
      // Copying the delegate to a local means the null check and the call use the same value even
      // if the property is reassigned in between.
      Action<IViewSupportsCursor, IMouseEventArgsAdapter> mouseDownInViewAction = this.MouseDownInViewAction;
      
      if (mouseDownInViewAction == null)
      {
        return;
      }
      
      mouseDownInViewAction(view, args);
      
    }
    
    private void MouseMoveInViewHandler(IViewSupportsCursor view, IMouseEventArgsAdapter args)
    {
      
      if (!this.AllowMouseInput(view))
      {
        return;
      }
      
      Action<IViewSupportsCursor, IMouseEventArgsAdapter> mouseMoveInViewAction = this.MouseMoveInViewAction;
      
      if (mouseMoveInViewAction == null)
      {
        return;
      }
      
      mouseMoveInViewAction(view, args);
      
    }

    /// <summary>
    /// Used for both the normal and the digitizer cursor. A view that fails AllowMouseInput gets a
    /// user-controlled host cursor and ShowCursorAction is skipped; otherwise ShowCursorAction gets
    /// a fresh ShowCursorArgs.
    /// </summary>
    private void ComboBoxBaseShowCursorHandler(ICollection viewCollection, IViewSupportsCursor view, Point point)
    {
      
      if (!this.AllowMouseInput(view))
      {
        view.HostCursor = Brimeto.Sdk.UserInterfaces.ViewCursorType.kUserControlled;
        return;
      }
      
      Action<ICollection, IViewSupportsCursor, Point, ShowCursorArgs> showCursorAction = this.ShowCursorAction;
      
      if (showCursorAction == null)
      {
        return;
      }
      
      showCursorAction(viewCollection, view, point, new ShowCursorArgs());
      
    }

    /// <summary>
    /// A vetoed view gets an empty array rather than null, so callers can enumerate the result
    /// without a check.
    /// </summary>
    private Brimeto.Sdk.UserInterfaces.IMenuItemController[] GetContextMenuItems(IViewSupportsCursor view, Point pt, ICollectionOfEntities entities)
    {
      if (!this.AllowContextMenu(view))
      {
        return new Brimeto.Sdk.UserInterfaces.IMenuItemController[0];
      }
      return this.SupportMouseInputBase.GetContextMenuItems(view, pt, entities);
    }

    /// <summary>
    /// Removal builds new delegates over the same methods that were pushed on focus. Clearing
    /// m_HandlersInstalled lets the next got-focus install again, and the request flags survive, so
    /// digitizer handlers come back with focus.
    /// </summary>
    protected void OnLostFocus()
    {
      if (this.m_HandlersInstalled)
      {
        this.m_GestureDispatcher.RemoveActiveContextVerbsHandler(new GetContextVerbsHandler(this.GetContextMenuItems));
        this.m_GestureDispatcher.RemoveActiveShowCursorHandler(new ShowCursorHandler(this.ComboBoxBaseShowCursorHandler));
        this.m_GestureDispatcher.RemoveActiveMouseMoveHandler(new ViewMouseEventHandler(this.MouseMoveInViewHandler));
        this.m_GestureDispatcher.RemoveActiveMouseDownHandler(new ViewMouseEventHandler(this.DoMouseDown));
        this.m_GestureDispatcher.RemoveActiveMouseUpHandler(new ViewMouseEventHandler(this.DoMouseUp));
        this.RemoveCursorDigitizerHandlers();
        this.m_HandlersInstalled = false;
      }
      this.m_GestureDispatcher.RedisplayCursor();
    }

    /// <summary>
    /// Each requested kind is pushed; the cursor handler follows only when up, down or streaming is
    /// requested. With only raw up requested, the raw up handler is pushed and no cursor handler.
    /// </summary>
    private void PushDigitizerHandlers()
    {
      if (this.m_DoDigitizerUp)
      {
        this.PushDigitizerUpHandler();
      }
      if (this.m_DoDigitizerDown)
      {
        this.PushDigitizerDownHandler();
      }
      if (this.m_DoDigitizerStreaming)
      {
        this.PushDigitizerStreamingHandler();
      }
      if (this.m_DoDigitizerRawUp)
      {
        this.PushDigitizerRawUpHandler();
      }
      if (this.m_DoDigitizerRawStreaming)
      {
        this.PushDigitizerRawStreamingHandler();
      }
      if (this.IsValidDigitizerHandler())
      {
        this.PushDigitizerCursorHandler();
      }
    }

    /// <summary>
    /// Each push helper is guarded by its pushed flag, so a second call while the handler is on the
    /// dispatcher does nothing.
    /// </summary>
    private void PushDigitizerUpHandler()
    {
      if (!this.m_DigitizerUpHandlerPushed)
      {
        // The delegate is bound straight to SupportMouseInputBase, so digitizer location events do
        // not pass through AllowMouseInput here.
        this.m_GestureDispatcher.PushActiveDigitizerUpHandler(new ViewDigitizerLocationEventHandler(this.SupportMouseInputBase.DigitizerUp));
        this.m_DigitizerUpHandlerPushed = true;
      }
    }

    private void PushDigitizerDownHandler()
    {
      if (!this.m_DigitizerDownHandlerPushed)
      {
        this.m_GestureDispatcher.PushActiveDigitizerDownHandler(new ViewDigitizerLocationEventHandler(this.SupportMouseInputBase.DigitizerDown));
        this.m_DigitizerDownHandlerPushed = true;
      }
    }

    private void PushDigitizerStreamingHandler()
    {
      if (!this.m_DigitizerStreamingHandlerPushed)
      {
        this.m_GestureDispatcher.PushActiveDigitizerStreamingHandler(new ViewDigitizerLocationEventHandler(this.SupportMouseInputBase.DigitizerStreaming));
        this.m_DigitizerStreamingHandlerPushed = true;
      }
    }

    private void PushDigitizerRawUpHandler()
    {
      if (!this.m_DigitizerRawUpHandlerPushed)
      {
        this.m_GestureDispatcher.PushActiveDigitizerRawUpHandler(new DigitizerRawEventHandler(this.SupportMouseInputBase.DigitizerRawUp));
        this.m_DigitizerRawUpHandlerPushed = true;
      }
    }

    private void PushDigitizerRawStreamingHandler()
    {
      if (!this.m_DigitizerRawStreamingHandlerPushed)
      {
        this.m_GestureDispatcher.PushActiveDigitizerRawStreamingHandler(new DigitizerRawEventHandler(this.SupportMouseInputBase.DigitizerRawStreaming));
        this.m_DigitizerRawStreamingHandlerPushed = true;
      }
    }

    /// <summary>
    /// Reuses ComboBoxBaseShowCursorHandler, so the digitizer cursor goes through the same
    /// AllowMouseInput gate and ShowCursorAction as the mouse cursor.
    /// </summary>
    private void PushDigitizerCursorHandler()
    {
      if (!this.m_DigitizerCursorHandlerPushed)
      {
        this.m_GestureDispatcher.PushActiveShowDigitizerCursorHandler(new ShowCursorHandler(this.ComboBoxBaseShowCursorHandler));
        this.m_DigitizerCursorHandlerPushed = true;
      }
    }

    /// <summary>
    /// Removes all six regardless of request flags; each removal is skipped when its handler was
    /// never pushed.
    /// </summary>
    private void RemoveCursorDigitizerHandlers()
    {
      this.RemoveDigitizerUpHandler();
      this.RemoveDigitizerDownHandler();
      this.RemoveDigitizerStreamingHandler();
      this.RemoveDigitizerRawUpHandler();
      this.RemoveDigitizerRawStreamingHandler();
      this.RemoveDigitizerCursorHandler();
    }

    /// <summary>
    /// Each remove helper acts only when its pushed flag is set and then clears it, which allows a
    /// later push.
    /// </summary>
    private void RemoveDigitizerUpHandler()
    {
      if (this.m_DigitizerUpHandlerPushed)
      {
        this.m_GestureDispatcher.RemoveActiveDigitizerUpHandler(new ViewDigitizerLocationEventHandler(this.SupportMouseInputBase.DigitizerUp));
        this.m_DigitizerUpHandlerPushed = false;
      }
    }

    private void RemoveDigitizerDownHandler()
    {
      if (this.m_DigitizerDownHandlerPushed)
      {
        this.m_GestureDispatcher.RemoveActiveDigitizerDownHandler(new ViewDigitizerLocationEventHandler(this.SupportMouseInputBase.DigitizerDown));
        
        this.m_DigitizerDownHandlerPushed = false;
        
      }
    }

    private void RemoveDigitizerStreamingHandler()
    {
      if (this.m_DigitizerStreamingHandlerPushed)
      {
        this.m_GestureDispatcher.RemoveActiveDigitizerStreamingHandler(new ViewDigitizerLocationEventHandler(this.SupportMouseInputBase.DigitizerStreaming));
        this.m_DigitizerStreamingHandlerPushed = false;
      }
    }

    private void RemoveDigitizerRawUpHandler()
    {
      if (this.m_DigitizerRawUpHandlerPushed)
      {
        this.m_GestureDispatcher.RemoveActiveDigitizerRawUpHandler(new DigitizerRawEventHandler(this.SupportMouseInputBase.DigitizerRawUp));
        
        this.m_DigitizerRawUpHandlerPushed = false;
      }
    }

    private void RemoveDigitizerRawStreamingHandler()
    {
      if (this.m_DigitizerRawStreamingHandlerPushed)
      {
        this.m_GestureDispatcher.RemoveActiveDigitizerRawStreamingHandler(new DigitizerRawEventHandler(this.SupportMouseInputBase.DigitizerRawStreaming));
        this.m_DigitizerRawStreamingHandlerPushed = false;
      }
    }

    private void RemoveDigitizerCursorHandler()
    {
      if (this.m_DigitizerCursorHandlerPushed)
      {
        this.m_GestureDispatcher.RemoveActiveShowDigitizerCursorHandler(new ShowCursorHandler(this.ComboBoxBaseShowCursorHandler));
        this.m_DigitizerCursorHandlerPushed = false;
      }
    }

    /// <summary>
    /// True when any located kind (up, down or streaming) is requested; the raw flags are
    /// deliberately not counted, so raw handlers alone never carry the cursor handler.
    /// </summary>
    private bool IsValidDigitizerHandler()
    {
      return this.m_DoDigitizerUp || this.m_DoDigitizerDown || this.m_DoDigitizerStreaming;
    }

    [Description("This event provides an opportunity for drawing a custom cursor.")]
    [Category("Appearance")]
    public event ShowGdiCursorHandler ShowGdiCursor;

    /// <summary>
    /// Raises ShowGdiCursor with the host control as sender and does nothing when there are no
    /// subscribers.
    /// </summary>
    public void OnShowGdiCursor(ICollection viewCollection, IViewSupportsCursor messagingView, Point mousePosition)
    {
      if (this.ShowGdiCursor != null)
      {
        this.ShowGdiCursor(this.m_Control, new GdiCursorEventArgs(viewCollection, messagingView, mousePosition));
      }
    }

    [Description("This event provides an opportunity to respond to mouse move events.")]
    [Category("Behavior")]
    public event ViewMouseEventHandler MouseMoveInViewEvent;

    /// <summary>
    /// Raises MouseMoveInViewEvent with the arguments unchanged when there is at least one
    /// subscriber.
    /// </summary>
    public void OnMouseMoveInViewEvent(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
    {
      
      if (this.MouseMoveInViewEvent != null)
      {
        this.MouseMoveInViewEvent(sendingView, e);
      }
      
    }
    
    /// <summary>
    /// Empty results skip filtering. UnFilteredPick returns a non-empty collection only when the
    /// view is an IRenderedModel, so the cast below is reached only in that case; filtering uses
    /// the input project and the view's query cache.
    /// </summary>
    public ICollection UserFilteredPick(IViewSupportsCursor sendingView, Point pickLocation)
    {
      ICollection collection = this.UnFilteredPick(sendingView, pickLocation);
      
      if (collection.Count > 0)
      {
        IRenderedModel renderedModel = (IRenderedModel)sendingView;
        
        collection = GraphicalEntityFilterFieldGetters.FilterForSnapability(this.InputProject, collection, renderedModel.QueryCache);
        
      }
      
      return collection;
    }

    /// <summary>
    /// Returns default(Limits3D) when the view is not an IViewBase; otherwise both corners are
    /// converted from page to project coordinates.
    /// </summary>
    public Limits3D ComputePickAperture(IViewSupportsCursor sendingView, Point pickLocation)
    {
      // halfWidth is the half-width of the box, in the same terms as UnFilteredPick. With PickAperture
      // 3, a page click at (100, 50) maps the corners (98, 48) and (102, 52) into project
      // coordinates.
      int halfWidth = this.m_InputSettings.PickAperture - 1;
      
      IViewBase viewBase = sendingView as IViewBase;

      if (viewBase != null)
      {
        Point3D lowerCorner = viewBase.ConvertPageToProject(new Point3D((double)(pickLocation.X - halfWidth), (double)(pickLocation.Y - halfWidth)));
        
        Point3D upperCorner = viewBase.ConvertPageToProject(new Point3D((double)(pickLocation.X + halfWidth), (double)(pickLocation.Y + halfWidth)));
        
        return new Limits3D(lowerCorner, upperCorner);
      }
      
      return default(Limits3D);
      
    }

    /// <summary>
    /// Returns an empty uint array when the view lacks IRenderedModel, a query cache or IViewBase,
    /// when the container is null, or when Pick returns null. With PickAperture 4 and a pick at
    /// (10, 10), the aperture runs from (7, 7) to (13, 13); with PickAperture 1 both corners are
    /// the pick point.
    /// </summary>
    public ICollection UnFilteredPick(IViewSupportsCursor sendingView, Point pickLocation)
    {
      ICollection collection = new uint[0];
      
      IRenderedModel renderedModel = sendingView as IRenderedModel;
      
      if (renderedModel != null)
      {
        
        IQueryCache queryCache = renderedModel.QueryCache;
        
        if (queryCache != null)
        {
          
          IViewBase viewBase = sendingView as IViewBase;
          
          if (viewBase != null)
          {
            
            // The direct cast fails for a container that does not implement
            // ISpacialMemberManagement, while a null container passes the cast and is caught by
            // the check below.
            ISpacialMemberManagement spacialMemberManagement = (ISpacialMemberManagement)renderedModel.ViewContainer;
            
            if (spacialMemberManagement != null)
            {
              
              Point topLeft = new Point(pickLocation.X - (this.m_InputSettings.PickAperture - 1), pickLocation.Y - (this.m_InputSettings.PickAperture - 1));
              
              Point botRight = new Point(pickLocation.X + this.m_InputSettings.PickAperture - 1, pickLocation.Y + this.m_InputSettings.PickAperture - 1);
              PickAperature pickAperature = new PickAperature(sendingView as IViewBase, topLeft, botRight);
              // The cache flag is saved and forced to false for the pick, then restored once Pick
              // returns.
              bool clearExternalGraphics = queryCache.ClearExternalGraphics;
              queryCache.ClearExternalGraphics = false;
              pickAperature.IsFilteredPick = true;
              
              ICollection collection3 = spacialMemberManagement.Pick(queryCache, pickAperature);
              
              if (collection3 == null)
              {
                collection3 = collection;
              }
              
              collection = collection3;
              
              queryCache.ClearExternalGraphics = clearExternalGraphics;
            }
          }
        }
        
      }
      
      return collection;
      
    }

    /// <summary>
    /// Builds the same aperture as UnFilteredPick but asks the container for components; when any
    /// guard fails the empty dictionary created first is returned.
    /// </summary>
    public IDictionary<uint, IEnumerable<string>> UnFilteredComponentPick(IViewSupportsCursor sendingView, Point pickLocation)
    {
      IDictionary<uint, IEnumerable<string>> dictionary = new Dictionary<uint, IEnumerable<string>>();
      
      IRenderedModel renderedModel = sendingView as IRenderedModel;
      
      if (renderedModel != null)
      {
        
        IQueryCache queryCache = renderedModel.QueryCache;
        
        if (queryCache != null)
        {
          
          IViewBase viewBase = sendingView as IViewBase;
          
          if (viewBase != null)
          {
            
            ISpacialMemberManagement spacialMemberManagement = (ISpacialMemberManagement)renderedModel.ViewContainer;
            
            if (spacialMemberManagement != null)
            {
              Point topLeft = new Point(pickLocation.X - (this.m_InputSettings.PickAperture - 1), pickLocation.Y - (this.m_InputSettings.PickAperture - 1));
              
              Point botRightPoint = new Point(pickLocation.X + this.m_InputSettings.PickAperture - 1, pickLocation.Y + this.m_InputSettings.PickAperture - 1);
              PickAperature pickAperature = new PickAperature(sendingView as IViewBase, topLeft, botRightPoint);
              bool clearExternalGraphics = queryCache.ClearExternalGraphics;
              queryCache.ClearExternalGraphics = false;
              pickAperature.IsFilteredPick = true;
              dictionary = spacialMemberManagement.PickComponents(queryCache, pickAperature);
              queryCache.ClearExternalGraphics = clearExternalGraphics;
              
            }
            
          }
          
        }
        
      }
      
      return dictionary;
      
    }

    /// <summary>
    /// A null cursor makes this a no-op. Otherwise the host cursor is hidden, the cursor returned
    /// by Show is pushed as visible, and only then is ShowGdiCursor raised, so subscribers act
    /// after the aperture cursor is in place.
    /// </summary>
    public void ComboBoxBaseShowCursorHandler(ICollection viewCollection, IViewSupportsCursor messagingView, Point mousePosition, PickApertureCursor pickApertureCursor)
    {
      if (pickApertureCursor == null)
      {
        return;
      }
      messagingView.HostCursor = Brimeto.Sdk.UserInterfaces.ViewCursorType.kNone;
      this.m_GestureDispatcher.PushVisibleCursor(pickApertureCursor.Show(viewCollection, messagingView, mousePosition));
      this.OnShowGdiCursor(viewCollection, messagingView, mousePosition);
    }

    /// <summary>
    /// Unloading runs the same teardown as losing focus, so handlers do not stay on the dispatcher
    /// after the control goes away.
    /// </summary>
    private void OnUnloaded()
    {
      this.OnLostFocus();
    }
    
  }
  
}
