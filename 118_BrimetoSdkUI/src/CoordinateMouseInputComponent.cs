using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.License;

using Brimeto.Vce.Alignment.Parameters;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.SnapIn;

using Brimeto.Vce.Interfaces.Core;

namespace Brimeto.Sdk.UI
{
  /// <summary>
  /// Component to enable coordinate mouse input.
  /// </summary>
  public class CoordinateMouseInputComponent : IAllowCoordinateMouseInput, IAllowTextBoxInput, IValueChangedBySnapFeedbackEventHandler
  {
    private readonly ISupportCoordinateMouseInput m_supportCoordinateMouseInput;
    private readonly ITextBoxAdapter m_Text;
    private readonly IValidate m_validate;
    private readonly ICustomControl m_CustomControl;
    private readonly IClientSupport m_clientSupport;
    private readonly IMouseInputProperties m_mouseProperties;
    private SnapMode[] m_SnapsUnderStudy;
    private bool m_SmartPickVisible;
    private Point3D m_ClickCoordinate;
    private IViewSupportsCursor m_Window;
    private ValueChangedBySnapFeedbackEventHandler m_ValueChangedBySnapFeedback;
    private PrepareForValueChangedBySnapFeedbackEventHandler m_PrepareForValueChangedBySnapFeedback;

    public CoordinateMouseInputComponent(IAllowMouseInput mouseInput, IMouseInputProperties mouseProperties, ISupportCoordinateMouseInput supportCoordinateMouseInput,
      ITextBoxAdapter textBox, IValidate validate, ICustomControl customControl, IHandleLoadedAndUnloaded loaderAndUnloader, IClientSupport clientSupport,
      Object control  )
    {
      m_clientSupport = clientSupport;
      m_supportCoordinateMouseInput = supportCoordinateMouseInput;
      m_mouseProperties = mouseProperties;

      //Only give access to ISnapCategorySupport types of VceViewControls
      mouseInput.AllowMouseInputFuncs.Add(delegate(IViewSupportsCursor view) { return view is ISnapCategorySupport; });

      m_SnapsUnderStudy = new SnapMode[0];
      AllowEnterAsInputKey = false;
      ClickCoordinate = Point3D.Undefined;
      m_CustomControl = customControl;
      m_Text = textBox;
      m_validate = validate;
      m_CustomControl.ErrorMessageEvent += new ErrorMessageEventHandler(customControl_ErrorMessageEvent);
      m_control = control;
      SnappedToEntity = 0;
      loaderAndUnloader.UnloadedAction += new System.Action(loaderAndUnloader_Unloaded);
      loaderAndUnloader.LoadedAction += new System.Action(loaderAndUnloader_Loaded);
      //Input Settings
      ClickWindow = null;
      SnapUsed = SnapMode.None;
      m_CustomControl.InputMethod = InputMethod.Autoupdate;
      TextNeedsParsing = false;
      CursorStyle = CursorStyle.CrossHair | CursorStyle.PickAperture;
   
      m_Text.OnLeaveAction += new System.Action(TextBox_OnLeaveAction);
      m_Text.OnLostFocusAction += new System.Action(TextBox_OnLostFocusAction);
      m_Text.OnPreviewEnterKeyPressed += new Func<bool>(TextBox_OnPreviewEnterKeyPressed);
      m_Text.OnGotFocusAction += new System.Action(TextBox_OnGotFocusAction);

      m_Text.OnTextChangedAction += new System.Action(TextBox_OnTextChangedAction);
      m_validate.OnValidatedAction += new System.Action(Validate_OnValidatedAction);
      m_validate.OnValidatingAction += delegate { SynchronizeTextBox(); };

      mouseInput.AllowContextMenuFuncs.Add(delegate(IViewSupportsCursor a)
      {
        if (a == null)
          return false;
        if (m_Text.ReadOnly)
          return false;
        if (m_clientSupport.InputSettings.CommandLauncher == null)
          return false;
        if (m_mouseProperties.LockedCoordinateSystem != null)
        {
          ISpacialContainer viewContainer = ((IRenderedModel)a).ViewContainer as ISpacialContainer;
          if (viewContainer == null)
            return false;
          if (m_mouseProperties.LockedCoordinateSystem.ContainerSerial != viewContainer.CoordinateSystemDefinition.ContainerSerial)
            return false;
        }
        return true;
      });
    }

    public static Func<IViewSupportsCursor, bool> GetViewUcsCheckCallback(IHaveUcs entity, IProjectInternals project)
    {
      if (entity == null || project == null)
        return null;
      return GetViewUcsCheckCallback(entity.Normal, project);
    }

    public static Func<IViewSupportsCursor, bool> GetViewUcsCheckCallback(Vector3D entityNormal, IProjectInternals project)
    {
      if (!entityNormal.IsValid || project == null)
        return null;

      return delegate(IViewSupportsCursor a)
      {
        Matrix4D viewUCS = a.UCSToWorld;
        if (viewUCS != null)
        {
          //For 3d Views
          if (Brimeto.Vce.ForeignCad.UCSHelper.GetUcsTiltToEachOther(entityNormal, viewUCS) != Brimeto.Vce.ForeignCad.UCSHelper.UcsTilt.Tilted)
            return true;
        }
        else
        {
          //UCS has not been defined for 2d Views.
          if (Brimeto.Vce.ForeignCad.UCSHelper.GetUcsTiltToWorld(entityNormal) != Brimeto.Vce.ForeignCad.UCSHelper.UcsTilt.Tilted)
            return true;
        }

        return false;
      };
    }


    /// <summary>
    /// Gets or sets a value indicating whether the SmartPick is available for this control.
    /// </summary>
    [Description("Gets or sets a value indicating whether the SmartPick is available for this control."), Category("Behavior"), Localizable(false), Browsable(true), DefaultValue(false)]
    public bool SmartPickVisible
    {
      get { return (Licensed ? m_SmartPickVisible : false); }
      set
      {
        bool localSmartPickVis = Licensed && value;
        if (m_SmartPickVisible != localSmartPickVis)
        {
          
          m_SmartPickVisible = localSmartPickVis;
        }
      }
    }
    private bool Licensed { get { return m_clientSupport.CanUseFeature(Feature.StakeOut); } }


    private void SynchronizeCursor(object sender, EventArgs e)
    {
      m_supportCoordinateMouseInput.DefineCursor();
    }
    
    protected virtual void InputSettings_SnapsChanged(object sender, EventArgs e)
    {
      m_supportCoordinateMouseInput.DefineCursor();
    }

    #region ISupportCoordinateMouseInput Members
    /// <summary>
    /// Whether to use text data, or the computed vs snapped data.
    /// </summary>
    public bool TextNeedsParsing { get; set; }

    /// <summary>
    /// The Locked UCS as of the last updating of our owner clientarea text.
    /// </summary>
    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Matrix4D LockedUCS
    {
      get
      {
        var res = m_lockedUCS;
        return ((res == null) ? null : res.Clone());
      }
      set { m_lockedUCS = ((value == null) ? null : value.Clone()); }
    }
    private Matrix4D m_lockedUCS;

    /// <summary>
    /// Whether to use projection to plane translation for data coming from the client area
    /// </summary>
    public bool ProjectionPlaneTransform_Output { get; set; }
    /// <summary>
    /// Whether to use projection to plane translation for data going to the text area.
    /// </summary>
    public bool ProjectionPlaneTransform_Input { get; set; }

    /// <summary>
    /// Gets the distance of the locked UCS origin from the world origin.
    /// </summary>
    public double GetProjectionPlaneDistance()
    {
      if (LockedUCS == null)
        return Distance.MaximumValue;
      else
        return LockedUCS.Translate.ToVector3D().Length;
    }


    public Point3D WindowToWorldSpaceTransform(Point3D value, bool untransform)
    {
      return WindowToWorldSpaceTransform(value, untransform, LockedUCS);
    }

    public Point3D WindowToWorldSpaceTransform(Point3D value, bool untransform, Matrix4D ucs)
    {
      if (!value.IsUndefined)
      {
        Point3D transformedValue = Point3D.Undefined;
        Matrix4D resultUCS = ucs;


        if (resultUCS != null)
        {
          if (!untransform)
            resultUCS = Matrix4D.Inverse(resultUCS);


          var temp = new List<Point3D>();
          temp.Add(value);
          transformedValue = resultUCS.TransformPoints(temp).ToList().First();
        }
        else
          transformedValue = value;
        return transformedValue;
      }

      return value;
    }

    public static Point3D WindowToWorldSpaceTransform(Brimeto.Vce.Interfaces.Client.IProject project, Point3D value, bool untransform, Matrix4D resultUCS)
    {
      if (!value.IsUndefined)
      {
        Point3D transformedValue = Point3D.Undefined;


        if (resultUCS != null)
        {
          if (!untransform)
            resultUCS = Matrix4D.Inverse(resultUCS);


          var temp = new List<Point3D>();
          temp.Add(value);
          transformedValue = resultUCS.TransformPoints(temp).ToList().First();
        }
        else
          transformedValue = value;
        return transformedValue;
      }

      return value;
    }

    public Vector3D WindowToWorldSpaceTransform(Vector3D value, bool untransform)
    {
      return WindowToWorldSpaceTransform(value, untransform, LockedUCS);
    }

    public Vector3D WindowToWorldSpaceTransform(Vector3D value, bool untransform, Matrix4D ucs)
    {
      if (!value.IsValid)
        return value;

      Vector3D transformedValue;
      Matrix4D resultUCS = ucs;
      if (resultUCS != null)
      {
        if (!untransform)
          resultUCS = Matrix4D.Inverse(resultUCS);

        transformedValue = resultUCS.TransformVector(value, false);
      }
      else
        transformedValue = value;
      return transformedValue;
    }

    public void SetViewUcsCheckCallback(IHaveUcs entity, IProjectInternals project)
    {
      if (entity == null || project == null)
        return;

      m_mouseProperties.ValidateMouseInputFunc = CoordinateMouseInputComponent.GetViewUcsCheckCallback(entity, project);
    }
   #endregion

    /// <summary>
    /// Indicates the type of GDI cursor to use when this control has the focus.
    /// </summary>
    [Description("Indicates the type of GDI cursor to use when this control has the focus."), Category("Appearance")]
    [TypeConverter(typeof(CursorStyleConverter))]
    [DefaultValue(CursorStyle.CrossHair|CursorStyle.PickAperture)]
    public CursorStyle CursorStyle
    {
      get { return m_CursorStyle; }
      set
      {
        m_CursorStyle = value;
        SynchronizeCursor(this, null);
      }
    }
    private CursorStyle m_CursorStyle;

    /// <summary>
    /// Gets the type of snap that was used to select a coordinate.
    /// </summary>
    public SnapMode SnapUsed { get; set; }

    /// <summary>
    /// Gets the entity snapped to.
    /// </summary>
    public uint SnappedToEntity { get; set; }
    #region Running Snaps
    
    /// <summary>
    /// Clears the list back to using the global settings.
    /// </summary>
    private void ClearSnaps()
    {
      m_SnapsUnderStudy = new SnapMode[0];
    }

    /// <summary>
    /// Whether we have an override list to use instead of the global setting.
    /// </summary>
    /// <returns></returns>
    private bool HasOverride()
    {
      return (m_SnapsUnderStudy.Length > 0);
    }

    /// <summary>
    /// Indicates the running snaps to use instead of the global input setting.
    /// </summary>
    [Description("Indicates the running snaps to use instead of the global input setting."), Category("Behavior")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    public SnapMode[] RunningSnapsOverride
    {
      get { return (SnapMode[])m_SnapsUnderStudy.Clone(); }
      set
      {
        if (value == null)
          throw new ArgumentNullException("value");
        //The OSnap input gets overriden because it can have reduced snaps.  Also filter for only allowed snaps.
        m_SnapsUnderStudy = m_clientSupport.InputSettings.ValidateSnaps(value);
        SynchronizeCursor(this, null);
      }
    }
    public SnapMode[] ReducedRunningSnaps
    {
      get { return (m_SnapsUnderStudy.Length > 0 ? m_SnapsUnderStudy : m_clientSupport.InputSettings.RunningSnaps.ToArray()); }
    }

    #endregion RunningSnaps

    #region Coordinate Data
    /// <summary>
    /// Indicates the x, y, z coordinates from a coordinate mouse input.
    /// </summary>
    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public Point3D ClickCoordinate
    {
      get
      {
        SynchronizeTextBox();
        return m_ClickCoordinate;
      }
      set { m_ClickCoordinate = value; }
    }

    /// <summary>
    /// The window used to determine the UCS transforamtion for ClickCoordinate.
    /// </summary>
    [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public IViewSupportsCursor ClickWindow
    {
      get
      {
        SynchronizeTextBox();
        return m_Window;
      }
      set { m_Window = value; }
    }
    
    /// <summary>
    /// The location clicked in the client area.
    /// </summary>
    public Point3D ClickLocation { get; set; }

    #endregion ClickCoordinate Data

    /// <summary>
    /// Raised when the value is changed by snap feedback.
    /// </summary>
    public event ValueChangedBySnapFeedbackEventHandler ValueChangedBySnapFeedback
    {
      add
      {
        ValueChangedBySnapFeedbackEventHandler oldHandler;
        ValueChangedBySnapFeedbackEventHandler combindedHandler;
        do
        {
          oldHandler = m_ValueChangedBySnapFeedback;
          combindedHandler =
            (ValueChangedBySnapFeedbackEventHandler)ValueChangedBySnapFeedbackEventHandler.Combine(oldHandler, value);
        }
        while (oldHandler != Interlocked.CompareExchange(ref m_ValueChangedBySnapFeedback, combindedHandler, oldHandler));
      }
      remove
      {
        ValueChangedBySnapFeedbackEventHandler oldHandler;
        ValueChangedBySnapFeedbackEventHandler combindedHandler;
        do
        {
          oldHandler = m_ValueChangedBySnapFeedback;
          combindedHandler =
            (ValueChangedBySnapFeedbackEventHandler)ValueChangedBySnapFeedbackEventHandler.Remove(oldHandler, value);
        }
        while (oldHandler != Interlocked.CompareExchange(ref m_ValueChangedBySnapFeedback, combindedHandler, oldHandler));
      }
    }
    public void OnValueChangedBySnapFeedback(ValueChangedBySnapFeedbackEventArgs e)
    {
      if (m_ValueChangedBySnapFeedback != null)
        m_ValueChangedBySnapFeedback(m_CustomControl, e);
    }

    #region pre-publication
    /// <summary>
    /// Function to call for snapping filtering.
    /// </summary>
    public SnappingFilterFuncDelegate SnappingFilterFunc { get; set; }

    public event PrepareForValueChangedBySnapFeedbackEventHandler PrepareForValueChangedBySnapFeedback
    {
      add
      {
        PrepareForValueChangedBySnapFeedbackEventHandler oldHandler;
        PrepareForValueChangedBySnapFeedbackEventHandler combindedHandler;
        do
        {
          oldHandler = m_PrepareForValueChangedBySnapFeedback;
          combindedHandler =
            (PrepareForValueChangedBySnapFeedbackEventHandler)PrepareForValueChangedBySnapFeedbackEventHandler.Combine(oldHandler, value);
        }
        while (oldHandler != Interlocked.CompareExchange(ref m_PrepareForValueChangedBySnapFeedback, combindedHandler, oldHandler));
      }
      remove
      {
        PrepareForValueChangedBySnapFeedbackEventHandler oldHandler;
        PrepareForValueChangedBySnapFeedbackEventHandler combindedHandler;
        do
        {
          oldHandler = m_PrepareForValueChangedBySnapFeedback;
          combindedHandler =
            (PrepareForValueChangedBySnapFeedbackEventHandler)PrepareForValueChangedBySnapFeedbackEventHandler.Remove(oldHandler, value);
        }
        while (oldHandler != Interlocked.CompareExchange(ref m_PrepareForValueChangedBySnapFeedback, combindedHandler, oldHandler));
      }
    }
    /// <summary>
    /// Raise the <see cref="PrepareForValueChangedBySnapFeedback"/> event.
    /// </summary>
    /// <remarks>
    /// Override this method in a derived class for behaviour specific to the derived class.
    /// Method calling threads: UI.
    /// </remarks>
    protected virtual void OnPrepareForValueChangedBySnapFeedback(EventArgs e)
    {
      if (m_PrepareForValueChangedBySnapFeedback != null)
        m_PrepareForValueChangedBySnapFeedback(m_control, e);
    }
    #endregion

    /// <summary>
    /// Enable the enter key as an input key.
    /// </summary>
    [Description("Enable the enter key as an input key."), Category("Behavior"), Localizable(false), Browsable(true), DefaultValue(false)]
    public bool AllowEnterAsInputKey { get; set; }

    public bool AutoTabInGrid { get; set; }

    /// <summary>
    /// The text in the control.
    /// </summary>
    /// <remarks>
    /// This is the same property as the Text property of a control.
    /// </remarks>
    public string ClientAreaText
    {
      get
      {
        return m_Text.Text;

      }
      set
      {
        m_Text.Text = value;
        // only do this for non-parse
        if (!m_supportCoordinateMouseInput.IsParser)
          if (m_Text.Text.Length != 0)
          {
            m_CustomControl.InputMethod = InputMethod.Keyboard;

            TextNeedsParsing = true;
            
            SynchronizeTextBox();
          }
      }
    }

    public int TabsNeeded { get; set; }

    private void TextBox_OnTextChangedAction()
    {
      TextNeedsParsing = true;
    }

    private void TextBox_OnLeaveAction()
    {
      SynchronizeTextBox();
    }
    private bool TextBox_OnPreviewEnterKeyPressed()
    {
      SynchronizeTextBox();
      return AllowEnterAsInputKey;
    }
    /// <summary>
    /// Handler for the LostFocus event.
    /// </summary>
    private void TextBox_OnLostFocusAction()
    {
      m_clientSupport.InputSettings.OverrideEntityGrips = false;
    }
    /// <summary>
    /// Handler for the GotFocus event.
    /// </summary>
    private void TextBox_OnGotFocusAction()
    {
      m_clientSupport.InputSettings.OverrideEntityGrips = true;
      m_Text.SelectAll();
    }

    #region Exposed ManualEntry Text Methods
    /// <summary>
    /// Indicate whether the text in this control can be modified or not.
    /// </summary>
    [Description("Indicate whether the text in this control can be modified or not."), Category("Behavior"), Browsable(true), DefaultValue(false)]
    public bool ReadOnly
    {
      get { return this.m_Text.ReadOnly; }
      set { this.m_Text.ReadOnly = value; }
    }
    /// <summary>
    /// Selects all the text in the control.
    /// </summary>
    public void SelectAll()
    {
      m_Text.SelectAll();
    }
    #endregion

    public void Dispose()
    {
      m_clientSupport.InputSettings.RunningSnapsChanged -= new EventHandler(SynchronizeCursor);
    }

    void Validate_OnValidatedAction()
    {
      if (m_CustomControl.InputMethod != InputMethod.Autoupdate)
        m_validate.BaseOnValidated();
    }

    /// <summary>
    /// Sync up the text with the values.
    /// </summary>
    /// <remarks>
    /// We can just call the control to parse the text and update the display.
    /// The other bool is just a speedup since we dont need to recompute if we havent changed.
    /// </remarks>
    public void SynchronizeTextBox()
    {
      if (TextNeedsParsing)
        m_supportCoordinateMouseInput.ParseText();
      else
        m_supportCoordinateMouseInput.UpdateDisplay();
    }

    /// <summary>
    /// A message delivered by the validation for erroneous input.
    /// </summary>
    void customControl_ErrorMessageEvent(object sender, ErrorMessageEventArgs e)
    {
      ClearValue();
    }

    /// <summary>
    /// Reset the state of the control when there is an error with the input text.
    /// </summary>
    private void ClearValue()
    {
      this.ClickCoordinate = Point3D.Undefined;
      this.m_CustomControl.InputMethod = InputMethod.Autoupdate;
      this.SnapUsed = SnapMode.None;
      this.SnappedToEntity = 0;
      this.ClickWindow = null;
    }

    /// <summary>
    /// Stops listening for changes of the running snaps when the control is unloaded.
    /// </summary>
    private void loaderAndUnloader_Unloaded()
    {
      this.m_clientSupport.InputSettings.RunningSnapsChanged -= new EventHandler(SynchronizeCursor);
    }

    /// <summary>
    /// The control the component is working in.
    /// </summary>
    private readonly Object m_control;

    /// <summary>
    /// Listens for changes of the running snaps and synchronizes the text when the control is loaded.
    /// </summary>
    private void loaderAndUnloader_Loaded()
    {
      m_clientSupport.InputSettings.RunningSnapsChanged += new EventHandler(SynchronizeCursor);
      SynchronizeTextBox();
    }
  }
}
