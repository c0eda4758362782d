using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using Brimeto.Vce.Data;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Core;
using Brimeto.Vce.Interfaces.Data;
using Brimeto.Vce.Interfaces.Experimental;
using Brimeto.Vce.Interfaces.MMSS;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Units;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UI.Forms;
using UnitsException = Brimeto.Vce.Interfaces.Units.UnitsException;
using Point3D = Brimeto.Vce.Geometry.Point3D;

namespace Brimeto.Sdk.UI
{
  /// <summary>
  /// Handles editing station values as control.
  /// </summary>
  [DesignerCategory("Brimeto Symphony")]
  [Description("Symphony station input.")]
  [DefaultProperty("FormatProperty")]
  [ToolboxItem(true)]
  public class StationEditController : ICustomControl,
                                       IStationEditControl,
                                       IAllowCoordinateMouseInput,
                                       IAllowTextBoxInput,
                                       IMouseInputProperties,
                                       IAllowAnchoredAtAlignmentMouseInput,
                                       IUseVisualSnaps,
                                       IHaveAStationProvider,
                                       IValueChangedBySnapFeedbackEventHandler,
                                       IAllowMouseInput,
                                       ISupportMouseInput,
                                       IEmbeddableControl,
                                       IEmbeddableAutoTabControl,
                                       ISupportAnchoredAtAlignmentInput,
                                       ISupportCoordinateMouseInput,
                                       ISupportTextBoxInput
  {
    #region StationEditData Class
    /// <summary>
    /// This structure contains all the data necessary to expose a station.
    /// </summary>
    public class StationEditData : EmbeddableControlEditDataBase,
                                   ICanReceiveAString
    {
      #region Members

      private IStationComputation m_stationProvider;
      private IPolyseg m_baseLine;
      private double m_station = 0.0;
      private double m_offset = 0.0;
      private LinearType _LinearBase = LinearType.StationLinear;

      #endregion Members

      #region Empty Constructor

      /// <summary>
      /// Creates the class and initializes values.
      /// </summary>
      public StationEditData()
      {
      }

      #endregion Empty Constructor

      #region StationEditData(double Distance, ...)

      /// <summary>
      /// Creates the class and initializes values.
      /// </summary>
      /// <param name="Distance">Station along the Ucs X axis.</param>
      public StationEditData(double Distance,
                             IStationComputation stationProvider,
                             string AlternativeText,
                             bool ShowAlternativeText,
                             bool IsUnusedEditor,
                             string StatusMessage,
                             string InvalidText,
                             bool IsValueSet)
        : base(AlternativeText,
               ShowAlternativeText,
               IsUnusedEditor,
               StatusMessage,
               StatusMessageType.Normal,
               InvalidText,
               IsValueSet)
      {
        m_station = Distance;
        m_offset = 0;

        this.StationProvider = stationProvider;
        m_baseLine = null;
      }

      /// <summary>
      /// Creates the class and initializes values.
      /// </summary>
      /// <param name="Distance">Station along the Ucs X axis.</param>
      public StationEditData(double Distance,
                             IStationComputation StationProvider,
                             string AlternativeText,
                             bool ShowAlternativeText,
                             bool IsUnusedEditor,
                             string StatusMessage,
                             StatusMessageType StatusMessageType,
                             string InvalidText,
                             bool IsValueSet)
        : base(AlternativeText,
               ShowAlternativeText,
               IsUnusedEditor,
               StatusMessage,
               StatusMessageType,
               InvalidText,
               IsValueSet)
      {
        m_station = Distance;
        m_stationProvider = StationProvider;
        m_offset = 0;

        m_baseLine = null;
      }
      #endregion StationEditData(double Distance, ...)

      #region StationEditData(double distance)

      /// <summary>
      /// Creates the class and initializes values.
      /// </summary>
      /// <param name="Distance">Station along the Ucs X axis.</param>
      public StationEditData(double Distance)
      {
        m_station = Distance;
        m_offset = 0;
      }

      #endregion StationData(double distance)

      #region StationEditData(double Distance, Alignment myAlignment)

      /// <summary>
      /// Creates the class and initializes values.
      /// </summary>
      /// <param name="Distance">Station along the Ucs X axis.</param>
      /// <param name="StationProvider">IStationComputation object.</param>
      public StationEditData(Double Distance, IStationComputation StationProvider)
      {
        m_station = Distance;
        m_offset = 0;

        m_stationProvider = StationProvider;
      }

      #endregion StationEditData(double Distance, Alignment myAlignment)

      #region StationEditData(double Distance, Alignment myAlignment, Polyseg baseline)

      /// <summary>
      /// Creates the class and initializes values.
      /// </summary>
      /// <param name="Distance">Station along the Ucs X axis.</param>
      /// <param name="StationProvider">IStationComputation object used.</param>
      /// <param name="baseline">Base line used.</param>
      public StationEditData(Double Distance, IStationComputation StationProvider, IPolyseg baseline)
      {
        m_station = Distance;
        m_stationProvider = StationProvider;
        m_offset = 0;

        m_baseLine = baseline;
      }

      #endregion StationEditData(double Distance, Alignment myAlignment, Polyseg baseline)

      #region StationEditData(string AlternativeText, bool ShowAlternativeText)

      /// <summary>
      /// Creates the class and initializes values.
      /// </summary>
      /// <param name="AlternativeText">Alternative text to show.</param>
      /// <param name="ShowAlternativeText">Show the alternative text or not.</param>
      public StationEditData(string AlternativeText, bool ShowAlternativeText)
      {
        this.AlternativeText = AlternativeText;
        this.ShowAlternativeText = ShowAlternativeText;
      }
      #endregion StationEditData(string AlternativeText, bool ShowAlternativeText)

      #region StationEditData(bool IsUnused)

      /// <summary>
      /// Creates the class and initializes values
      /// </summary>
      /// <param name="IsUnusedEditor">The new value for IsUnused.</param>
      public StationEditData(bool IsUnusedEditor)
        : base(IsUnusedEditor)
      {
      }

      #endregion StationEditData(double unitType, bool IsUnused)

      #region Data

      /// <summary>
      /// The data field is used to pass structures of IEmbeddableControlEditData objects. It is up to the author to know what type of object is being passed
      /// to the control. Since all controls will implement this interface we may be able to keep all SDK controls from having specific types.
      /// </summary>
      public override Object Data
      {
        get { return m_station; }
        set
        {
          m_station = (Double)value;
          IsValueSet = true;
        }
      }
      #endregion


      #region Station

      /// <summary>
      /// Station along the Ucs X axis.
      /// </summary>
      public double Distance
      {
        get { return m_station; }
        set
        {
          // Clear any invalid text and status messages first.
          if(StatusMessageType != StatusMessageType.Validation)
            StatusMessage = string.Empty;
          InvalidText = string.Empty;

          // Mark the value as set and store it.
          IsValueSet = true;
          m_station = value;
        }
      } // Station

      #endregion Station

      #region Offset

      /// <summary>
      /// The offset from the AlignmentProvider.
      /// </summary>
      public Double Offset
      {
        get { return m_offset; }
        set { m_offset = value; }
      } // Offset

      #endregion Offset

      #region baseLine

      /// <summary>
      /// Gets/sets the baseline. Can be null.
      /// </summary>
      public IPolyseg BaseLine
      {
        get { return m_baseLine; }
        set { m_baseLine = value; }
      }

      #endregion baseLine

      #region IStationComputation

      /// <summary>
      /// IStationComputation object.
      /// </summary>
      public IStationComputation StationProvider
      {
        get { return m_stationProvider; }
        set
        {
          m_stationProvider = value;

          if(null == value)
            return;

          if(!(value is ISnapIn))
            return;

          ICoordinateSystemDefinition definition = ISnapInHelpers.GetCoordinateSystemDefinition((ISnapIn)value);
          _LinearBase = null == definition ? LinearType.StationLinear : ISnapInHelpers.GetLinearTypeForCoordinateSystem(definition);
        } // set
      }

      #endregion IStationComputation

      #region Clone

      /// <summary>
      /// Creates a copy of this object.
      /// </summary>
      /// <returns>A copy of this object.</returns>
      public override Object Clone()
      {
        StationEditData result = new StationEditData(Distance,
                                                     StationProvider,
                                                     AlternativeText,
                                                     ShowAlternativeText,
                                                     IsUnusedEditor,
                                                     StatusMessage,
                                                     StatusMessageType,
                                                     InvalidText,
                                                     IsValueSet)
                                 {
                                   m_baseLine = m_baseLine,
                                   m_offset = m_offset,
                                   IsReadOnly = IsReadOnly
                                 };

        return result;
      }

      /// <summary>
      /// Creates a copy of this object.
      /// </summary>
      /// <param name="Distance">The new value for Distance.</param>
      /// <returns>A copy of this object.</returns>
      public Object Clone(double Distance)
      {
        StationEditData result = new StationEditData(Distance,
                                                     StationProvider,
                                                     AlternativeText,
                                                     ShowAlternativeText,
                                                     IsUnusedEditor,
                                                     StatusMessage,
                                                     StatusMessageType,
                                                     InvalidText,
                                                     IsValueSet)
                                 {
                                   m_baseLine = m_baseLine,
                                   m_offset = m_offset
                                 };

        return result;
      }

      /// <summary>
      /// Creates a copy of this object and assigns the argument to Distance.
      /// </summary>
      /// <param name="Distance">The new value for Distance.</param>
      /// <param name="ShowAlternativeText">The new value for ShowAlternativeText.</param>
      /// <returns>A copy of this object.</returns>
      public Object Clone(double Distance,
                          bool ShowAlternativeText)
      {
        StationEditData result = new StationEditData(Distance,
                                                     StationProvider,
                                                     AlternativeText,
                                                     ShowAlternativeText,
                                                     IsUnusedEditor,
                                                     StatusMessage,
                                                     StatusMessageType,
                                                     InvalidText,
                                                     IsValueSet)
                                 {
                                   m_baseLine = m_baseLine,
                                   m_offset = m_offset
                                 };

        return result;
      }

      /// <summary>
      /// Creates a copy of this object and assigns the arguments to their respective fields.
      /// </summary>
      /// <param name="AlternativeText">The new value for AlternativeText.</param>
      /// <param name="ShowAlternativeText">The new value for ShowAlternativeText.</param>
      /// <returns>A copy of this object.</returns>
      public Object Clone(string AlternativeText, bool ShowAlternativeText)
      {
        StationEditData result = new StationEditData(Distance,
                                                     StationProvider,
                                                     AlternativeText,
                                                     ShowAlternativeText,
                                                     IsUnusedEditor,
                                                     StatusMessage,
                                                     StatusMessageType,
                                                     InvalidText,
                                                     IsValueSet)
                                 {
                                   m_baseLine = m_baseLine,
                                   m_offset = m_offset
                                 };

        return result;
      }

      /// <summary>
      /// Creates a copy of this object and assigns the argument to IsUnusedEditor.
      /// </summary>
      /// <param name="IsUnusedEditor">The new value for IsUnusedEditor.</param>
      /// <returns>A copy of this object.</returns>
      public Object Clone(bool IsUnusedEditor)
      {
        StationEditData result = new StationEditData(Distance,
                                                     StationProvider,
                                                     AlternativeText,
                                                     ShowAlternativeText,
                                                     IsUnusedEditor,
                                                     StatusMessage,
                                                     StatusMessageType,
                                                     InvalidText,
                                                     IsValueSet)
                                 {
                                   m_baseLine = m_baseLine,
                                   m_offset = m_offset
                                 };

        return result;
      }

      #endregion Clone

      #region ToString

      /// <summary>
      /// Gets the string representation of this object, the station.
      /// </summary>
      /// <returns>The string representation of this object, the station.</returns>
      public override String ToString()
      {
        return (m_station.ToString());
      }
      #endregion ToString

      #region Format

      /// <summary>
      /// Get the formatted station as a text string
      /// </summary>
      /// <param name="project">The project for the formatting of the station value.</param>
      /// <param name="property">The format to use.</param>
      /// <returns>The formatted station as a text string</returns>
      public String Format(IProject project, StationFormatProperties property)
      {
        // if we have a text string that bypasses the formatting show it and return.
        if(ShowAlternativeText)
          return AlternativeText;

        if(InvalidText.Length > 0)
          return InvalidText;

        if(m_stationProvider == null)
          return (((Brimeto.Vce.Units.Station)project.Units.Station).Format(this.m_station, property));

        return (((Brimeto.Vce.Units.Station)project.Units.Station).Format(this.m_station, property, m_stationProvider));
      } // Format()

      #endregion Format()

      #region Parse

      /// <summary>
      /// Parse the text into a station value.  The text can be a string that
      /// the station value was formatted as.
      /// </summary>
      /// <param name="project">The project.  This object is used to get the Station units.</param>
      /// <param name="text">The text to parse.</param>
      /// <returns>The parsed station value.</returns>
      public double Parse(IProject project, string text)
      {
        // At present is there an alternative text display ignore the inputted value
        if(ShowAlternativeText && (text == AlternativeText))
          return 0.00;

        ShowAlternativeText = false;
        try
        {
          m_station = 0.0;
          m_offset = 0.0;

          if(text.Length != 0)
          {
            if(m_stationProvider == null)
            {
              m_station = ((Brimeto.Vce.Units.Station)project.Units.Station).Parse(text);
            }
            else
            {
              m_station = ((Brimeto.Vce.Units.Station)project.Units.Station).Parse(text, m_stationProvider, _LinearBase);
            }
          }
        }
        catch(UnitsException)
        {
          InvalidText = text;
          StatusMessage = ControllerStrings.Brimeto_Vce_UI_Controls_ErrorProvider_ValueIsNotValid;
          throw;
        }
        catch(System.ArgumentException e)
        {
          InvalidText = text;
          StatusMessage = ControllerStrings.Brimeto_Vce_UI_Controls_ErrorProvider_ValueIsNotValid;
          throw new FormatException(e.Message);
        }

        InvalidText = string.Empty;
        return m_station;
      } // Parse()

      #endregion Parse()

      #region Parse (alternative)

      /// <summary>
      /// Parses the entered string into the object.
      /// </summary>
      /// <param name="project">The project.  This object is used to get the Station units.</param>
      /// <param name="text">The text to parse.</param>
      /// <returns>This object after setting the value.</returns>
      public object SetValueByString(IProject project, string text)
      {
        try
        {
          Parse(project, text);
        }
        catch
        {
          m_station = 0.0;
          m_offset = 0.0;
        }

        return this;
      }
      #endregion Parse (alternative)

    } // Class StationEditData()
    #endregion StationEditData Class

    #region Members

    // Data variables.
    private StationEditData m_value;
    private StationDesignerProperties m_property;

    // Sub components.
    private readonly ICustomControl m_customControlController;
    private readonly IAllowAnchoredAtAlignmentMouseInput m_mouseAndAlignmentInput;
    private readonly IAllowCoordinateMouseInput m_coordInput;
    private readonly IAllowMouseInput m_mouseInput;
    private readonly IMouseInputProperties m_mouseInputProperties;
    private readonly IShowHideMyIcon m_show;
    private readonly ITextBoxAdapter m_textBox;
    private readonly IClientSupport m_clientSupport;
    private readonly IValueChangedBySnapFeedbackEventHandler m_snapFeedback;

    // Visual snaps.
    private bool m_useVisualSnaps = false;

    /// <summary>
    /// This variable contains the snapped point.
    /// </summary>
    private Point3D m_snappedPoint;

    private bool m_autoTabInGrid = false;
    private int m_tabsNeeded = 0;

    #endregion Members

    #region Default Tool Tip

    private string DefaultToolTip()
    {
      return ControllerStrings.Brimeto_Vce_UI_Controls_StationEdit_ToolTip;
    }
    #endregion Default Tool Tip

    #region StationEditController Constructor Families

    #region StationEditController Constructor

    /// <summary>
    /// The default constructor.
    /// </summary>
    /// <param name="control">Object calling this class.</param>
    /// <param name="loaderAndUnloader">Object to handle loading the data into the control.</param>
    /// <param name="showHideMyIcon">Object to handling the making visible and invisible of data.</param>
    /// <param name="focusable">Object for managing the focusing on this object.</param>
    /// <param name="displayStatus">Object for managing the status bar.</param>
    /// <param name="nextControlAction">Action to create a AutoTab in a control.</param>
    /// <param name="textBox">ITextBoxAdapter.</param>
    /// <param name="validate">IValidate object.</param>
    /// <param name="clientSupport">IClientSupport object.</param>
    /// <param name="processTabsInEmbeddableControlGridAction">Action to process tabs in an embeddable control grid.</param>
    public StationEditController(object control,
                                 IHandleLoadedAndUnloaded loaderAndUnloader,
                                 IShowHideMyIcon showHideMyIcon,
                                 IFocusable focusable,
                                 IDisplayStatus displayStatus,
                                 Action nextControlAction,
                                 ITextBoxAdapter textBox,
                                 IValidate validate,
                                 IClientSupport clientSupport,
                                 Action processTabsInEmbeddableControlGridAction = null)
    {
      m_textBox = textBox;
      m_clientSupport = clientSupport;
      m_show = showHideMyIcon;

      m_show.SetImagePath("Brimeto.Vce.UI.Controls.Resource.Controller.Station.Tiff");

      object usedControl = control == null ? this : control;
      m_customControlController = new CustomControlControllerImplementation(usedControl, ControllerStrings.Brimeto_Vce_UI_Controls_StationEdit_Name, DefaultToolTip, focusable, displayStatus);

      MouseInputComponent mouseInputComponent = new MouseInputComponent(control, clientSupport, nextControlAction, focusable, loaderAndUnloader, this, processTabsInEmbeddableControlGridAction);
      m_mouseInput = mouseInputComponent;
      m_mouseInputProperties = mouseInputComponent;

      CoordinateMouseInputComponent coordMouseInputComponent = new CoordinateMouseInputComponent(m_mouseInput, m_mouseInputProperties, this, textBox, validate, m_customControlController, loaderAndUnloader, clientSupport, control);
      m_coordInput = coordMouseInputComponent;
      m_snapFeedback = coordMouseInputComponent;

      m_mouseAndAlignmentInput = new AnchoredAtAlignmentMouseInputComponent(focusable, m_customControlController, m_mouseInput, mouseInputComponent, coordMouseInputComponent, this, this, this, loaderAndUnloader, clientSupport, control);

      mouseInputComponent.ShowCursorAction = new Action<ICollection, IViewSupportsCursor, Point, ShowCursorArgs>(this.ShowCursor) + mouseInputComponent.ShowCursorAction;

      m_value = new StationEditData();

      StationDesignerProperties stationDesignerProperties = new StationDesignerProperties();
      this.m_property = stationDesignerProperties;

      this.m_textBox.OnEnterAction += this.OnEnterAction;
      this.m_textBox.OnLeaveAction += this.OnLeaveAction;

      this.DigitizerUpImplemented = true;
      this.UseVisualSnaps = true;

      this.AllowContextMenuFuncs.Add(
          (Func<IViewSupportsCursor, bool>)(v => this.DefaultValidateContextMenu(v)));
      this.AllowMouseInputFuncs.Add(
          (Func<IViewSupportsCursor, bool>)(v => this.DefaultValidateMouseInput(v)));
    } // StationEditController()
    #endregion StationEditController

    #endregion StationEditController Constructor Families

    #region Alignment Property

    /// <summary>
    /// The Alignment object.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IStationComputation StationProvider
    {
      get
      {
        if(m_value == null)
        {
          return null;
        }

        return m_value.StationProvider;
      }
      set
      {
        m_value.StationProvider = value;

        if(null == value || !(value is ISnapIn))
          LockedCoordinateSystem = null;
        else
          LockedCoordinateSystem = ISnapInHelpers.GetCoordinateSystemDefinition((ISnapIn)value);

        FireStationProviderChanged();
      } // set
    } // Alignment

    #endregion Alignment Property

    #region BaseLine Property

    /// <summary>
    /// Gets or sets the base line.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IPolyseg BaseLine2
    {
      get { return m_value.BaseLine; }
      set { m_value.BaseLine = value; }
    } // BaseLine

    #endregion BaseLine Property

    #region FormatProperty

    /// <summary>
    /// Object containing the display format for station value.
    /// </summary>
    [Description("The display format for station value.")]
    [Category("Display")]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
    [Browsable(true)]
    public StationDesignerProperties FormatProperty
    {
      get { return m_property; }
      set { m_property = value; }
    }

    /// <summary>
    /// Creates an Empty Object.
    /// </summary>
    private void CreateEmptyController()
    {
      m_property = new StationDesignerProperties();
    }
    #endregion FormatProperty

    #region StationFormatProperties

    /// <summary>
    /// Create a StationFormatProperties object.
    /// </summary>
    /// <returns>The created object.</returns>
    private StationFormatProperties StationFormatProperties
    {
      get
      {
        StationFormatProperties format = InputProject == null ? new StationFormatProperties() : ((StationFormatProperties)InputProject.Units.Station.Properties).Copy();
        if(StationProvider != null)
        {
          if(!StationProvider.AreEquationsAllowed)
            format.StationFormat = StationFormat.Full;
        }

        m_property.MergeFormatProperty(format);

        return format;
      }
    } // StationFormatProperties()

    #endregion StationFormatProperties

    #region MouseUp

    /// <summary>
    /// Switches the buttons active based on the button click.  This is a EventHandler delegate.
    /// </summary>
    /// <param name="sendingView">The sending IElementSelect object.</param>
    /// <param name="e">The IMouseEventArgsAdapter object.</param>
    public void MouseUpInView(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
    {
      // Fire events for the containers and the actions.
      if(e.Button == eMouseButtons.Left)
      {
        if(!ReadOnly && sendingView is IRenderedModel)
        {
          IMemberManagement container = ((IRenderedModel)sendingView).ViewContainer;
          if(!_ValidContainer(container))
            return;

          // Verify that this container supports the locked coordinate system.
          bool isValidUcs = ((ISpacialContainer)container).CoordinateSystemDefinition.X == DefNames.UMIRoot;
          if(isValidUcs && LockedCoordinateSystem != null && LockedCoordinateSystem.CSType != Brimeto.Vce.Interfaces.SnapIn.CoordinateSystemtype.Undefined)
            isValidUcs = false;

          if(isValidUcs)
          {
            // Compute the location of the click.
            ClickLocation = Point3D.Undefined;
            if(sendingView is I2DProjection)
              ClickLocation = ((I2DProjection)sendingView).ConvertPageToProject(new Point3D(e.X,
                                                                                            e.Y));
            ClickWindow = sendingView;
            InputMethod = InputMethod.Mouse;

            // Snap to members.
            ICollection entities = UserFilteredPick(sendingView, new Point(e.X, e.Y));
            Point3D snappedLocation;
            uint featureId;
            SnapMode snapMode;

            if(((ISpacialMemberManagement)container).RunningSnap(ReducedRunningSnaps,
                                                                 entities,
                                                                 ComputePickAperture(sendingView, new Point(e.X, e.Y)),
                                                                 ClickLocation,
                                                                 Point3D.Undefined,
                                                                 (IGiveCameraContext)sendingView,
                                                                 out snappedLocation,
                                                                 out snapMode,
                                                                 out featureId))
            {
              // Store the offset and distance from the clicked point.
              m_value.Offset = 0.0;

              if(double.IsNaN(snappedLocation.X))
              {
                // No snapped location, use the clicked location.
                SnapUsed = SnapMode.Not_Applicable;
                m_value.Distance = ClickLocation.X;
                SnappedToEntity = 0;
                m_value.ShowAlternativeText = false;
                m_value.StatusMessage = string.Empty;
              }
              else // Use the snapped location.
              {
                SnapUsed = snapMode;
                m_value.Distance = snappedLocation.X;
                SnappedToEntity = featureId;
                m_value.ShowAlternativeText = false;
                m_value.StatusMessage = string.Empty;

                // Grab the required station provider.
                if(container is IStationComputation)
                  StationProvider = (IStationComputation)container;
              }

              UpdateDisplay();
              OnValueChanged(new ValueChangedEventArgs(InputMethod.Mouse));
              DoAutomaticTab();
              return;
            }
          }
        }
      }

      ((AnchoredAtAlignmentMouseInputComponent)m_mouseAndAlignmentInput).MouseUpInView(sendingView, e);
    }
    #endregion MouseUp

    #region Digitizer Members

    public void DigitizerRawStreaming(object sender, DigitizerRawEventArgs e)
    {
    }

    public void DigitizerRawUp(object sender, DigitizerRawEventArgs e)
    {
    }

    public void DigitizerStreaming(IViewSupportsCursor relatedview, DigitizerLocationEventArgs e)
    {
    }

    public void DigitizerDown(IViewSupportsCursor relatedview, DigitizerLocationEventArgs e)
    {
    }

    public void DigitizerUp(IViewSupportsCursor digitizerActiveView, DigitizerLocationEventArgs e)
    {
      if((e.Buttons & DigitizerButtons.PuckButton1) != 0)
      {
        if(!ReadOnly)
        {
          if(digitizerActiveView == null)
          {
            bool result = false;
            SnapMode[] snaps = RunningSnapsOverride;

            // Check the override.
            for(int i = 0; i < snaps.Length; i++)
            {
              if(snaps[i] == SnapMode.Point_On_A_Line)
              {
                // These are ok, leave them alone.
                result = true;
                break;
              }
            }

            // Check the project.
            snaps = m_clientSupport.InputSettings.RunningSnaps;
            for(int i = 0; i < snaps.Length; i++)
            {
              if(snaps[i] == SnapMode.Point_On_A_Line)
              {
                // These are ok, leave them alone.
                result = true;
                break;
              }
            }

            if(!result)
              return;
          }

          // Are we in a container?
          if(!_ValidContainer(e.ViewContainer))
            return;
        }
      }
    }
    #endregion Digitizer Members

    #region _ValidContainer

    /// <summary>
    /// Check to see if a container is valid for the given station provider.
    /// </summary>
    /// <param name="container">The container to check.</param>
    /// <returns>True if the container is valid.</returns>
    private bool _ValidContainer(IMemberManagement container)
    {
      if(null == StationProvider)
        return false;

      SnapMode[] snaps = RunningSnapsOverride;
      ICoordinateSystemDefinition ucs = ((ISpacialContainer)container).CoordinateSystemDefinition;

      // Is snapping disabled by the override?
      if(0 < snaps.Length && SnapMode.Not_Applicable == snaps[0])
        return false;

      // Is this a spatial member?
      if(!(container is ISpacialMemberManagement))
        return false;

      // Is it a container?
      if(!(container is ISpacialContainer))
        return false;

      // Is the station base on the container?
      if(StationProvider is ISnapIn)
      {
        // The station provider is the reference of the container or a mobile mapping mission.
        bool isReferenceOrMission = ((IUnique)(ISnapIn)StationProvider).SerialNumber == ucs.ReferenceSerial
                                 || StationProvider is IMobileMappingMissionMemberBase;

        if(isReferenceOrMission)
          return true;

        ICoordinateSystemDefinition cs = ISnapInHelpers.GetCoordinateSystemDefinition((ISnapIn)StationProvider);

        if(ucs.ContainerSerial != cs.ContainerSerial)
        {
          // Different containers are only accepted when both use the shared coordinate system type.
          if(ucs.X != DefNames.UMIGlobal || cs.X != DefNames.UMIGlobal)
            return false;

          return true;
        }
      }
      if(LockedCoordinateSystem != null)
      {
        if(ucs.ContainerSerial != LockedCoordinateSystem.ContainerSerial)
          return false;
      }
      return true;
    } // _ValidContainer
    #endregion _validContainer

    #region Alignment Property

    [Obsolete]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IStationComputation Alignment
    {
      get { return StationProvider; }
      set
      {
        StationProvider = value;
        m_value.StationProvider = value;
        UpdateDisplay();
      }
    } // Alignment

    #endregion Alignment Property

    #region Station

    /// <summary>
    /// Station along the Ucs X axis.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public double Distance
    {
      get
      {
        SynchronizeTextBox();
        return m_value.Distance;
      }
    } // Station

    #endregion Station

    #region Offset

    /// <summary>
    /// The offset from the Alignment.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public double Offset
    {
      get { return m_value.Offset; }
    } // Offset

    #endregion Offset

    #region Clear

    /// <summary>
    /// Clear this operator.
    /// </summary>
    public void Clear()
    {
      // Clear out the data.
      m_value.Distance = 0.0;
      m_value.Offset = 0.0;
      m_value.IsValueSet = false;

      // Clear out the points.
      ClickLocation = Point3D.Undefined;
      ClickWindow = null;
      SnapUsed = SnapMode.Not_Applicable;
      SnappedToEntity = 0;

      InputMethod = InputMethod.Automatic;

      // Update the display.
      UpdateDisplay();
      OnValueChanged(new ValueChangedEventArgs(InputMethod.Automatic));

      Text = string.Empty;
      TextNeedsParsing = false;
      InputMethod = InputMethod.None;
    } // Clear()
    #endregion Clear

    #region Station

    /// <summary>
    /// Set the station.
    /// </summary>
    /// <param name="station">The station to set.</param>
    /// <param name="inputProject">The IProject object.</param>
    public void SetStation(double station, Brimeto.Vce.Interfaces.Client.IProject inputProject)
    {
      SetStation(station, 0.0, InputMethod.Automatic, inputProject);
    }

    /// <summary>
    /// Set the station and offset.
    /// </summary>
    /// <param name="station">The station to set.</param>
    /// <param name="offset">The offset to set.</param>
    /// <param name="inputMethod">The type of input this call resulted from.</param>
    /// <param name="inputProject">The IProject object.</param>
    /// <param name="view">The view used for the input.</param>
    public void SetStation(double station, double offset, InputMethod inputMethod, IProject inputProject, IViewSupportsCursor view = null)
    {
      // Store the locations and the values.
      m_value.Distance = station;
      m_value.Offset = offset;
      m_value.ShowAlternativeText = false;

      InputMethod = inputMethod;
      ClickWindow = view;
      UpdateDisplay();
      OnValueChanged(new ValueChangedEventArgs(inputMethod));
    } // SetStation()
    #endregion Station

    #region ResetKeyboardInputHandler

    /// <summary>
    /// Marks keyboard input as needing parsing and clears the status messages.
    /// </summary>
    private void ResetKeyboardInputHandler()
    {
      if(InputMethod == InputMethod.Keyboard)
      {
        TextNeedsParsing = true;
        StatusMessage = string.Empty;
        m_value.StatusMessage = string.Empty;
      }
    } // ResetKeyboardInputHandler()

    #endregion ResetKeyboardInputHandler

    #region SwitchToKeyboardForInputHandler

    /// <summary>
    /// Switch the input to the keyboard.  This is an event handler delegate.
    /// </summary>
    private void SwitchToKeyboardForInputHandler()
    {
      InputMethod = InputMethod.Keyboard;
    } // SwitchToKeyboardForInputHandler()

    #endregion SwitchToKeyboardForInputHandler

    #region OnEnterAction

    /// <summary>
    /// This method is called when this control's text box receives focus.
    /// </summary>
    void OnEnterAction()
    {
      ComputationManager.SetActiveAlignmentProperty(StationProvider as IPolyseg);
    }

    #endregion OnEnterAction

    #region OnLeaveAction

    /// <summary>
    /// This method is called when this control's text box loses focus.
    /// </summary>
    void OnLeaveAction()
    {
      if(m_value != null && m_value.ShowAlternativeText && Text == string.Empty)
      {
        Text = m_value.AlternativeText;
      }

      ComputationManager.UnsetSetActiveAlignmentProperty();
    }
    #endregion OnLeaveAction

    #region DefaultValidateMouseInput

    bool DefaultValidateMouseInput(IViewSupportsCursor view)
    {
      if(((IRenderedModel)view).ViewContainer is ISpacialContainer)
      {
        ICoordinateSystemDefinition containerDefinition = ((ISpacialContainer)((IRenderedModel)view).ViewContainer).CoordinateSystemDefinition;
        if(StationProvider != null)
        {
          if(StationProvider is ISnapIn)
          {
            ISnapIn snapin = (ISnapIn)StationProvider;
            if(containerDefinition.X != DefNames.UMIRoot)
              return true;
            if(snapin.SerialNumber == containerDefinition.ReferenceSerial)
              return true;
            if(ISnapInHelpers.GetCoordinateSystemDefinitionId(snapin) != containerDefinition.ContainerSerial)
              return false;
          }
        }
        return true;
      }
      return false;
    }

    #endregion DefaultValidateMouseInput

    #region DefaultValidateContextMenu

    bool DefaultValidateContextMenu(IViewSupportsCursor view)
    {
      if(((IRenderedModel)view).ViewContainer is ISpacialContainer)
      {
        ICoordinateSystemDefinition containerDefinition = ((ISpacialContainer)((IRenderedModel)view).ViewContainer).CoordinateSystemDefinition;
        if(StationProvider != null)
        {
          if(StationProvider is ISnapIn)
          {
            ISnapIn snapin = (ISnapIn)StationProvider;
            if(containerDefinition.X != DefNames.UMIRoot)
              return true;
            if(snapin.SerialNumber == containerDefinition.ReferenceSerial)
              return true;
            return false;
          }
        }
        return true;
      }
      return false;
    }

    #endregion DefaultValidateContextMenu

    #region ShowCursor

    /// <summary>
    /// Displays the cursor for Station.
    /// </summary>
    /// <param name="viewCollection">Collection of views.</param>
    /// <param name="messagingView">MessagingView.</param>
    /// <param name="mousePosition">The Mouse position.</param>
    /// <param name="showCursorArgs">The ShowCursorArgs.</param>
    private void ShowCursor(ICollection viewCollection, IViewSupportsCursor messagingView, Point mousePosition, ShowCursorArgs showCursorArgs)
    {
      // Ignore if already handled.
      if(showCursorArgs.Handled)
        return;

      // Start with the arrow cursor.
      messagingView.HostCursor = ViewCursorType.Arrow;

      if(StationProvider == null)
      {
        messagingView.HostCursor = ViewCursorType.HostArrow;
        OnShowGdiCursor(viewCollection, messagingView, mousePosition);
        return;
      }

      ICoordinateSystemDefinition containerDefinition = ((ISpacialContainer)((IRenderedModel)messagingView).ViewContainer).CoordinateSystemDefinition;
      bool isValidUcs = containerDefinition.X == DefNames.UMIRoot;
      if(isValidUcs && LockedCoordinateSystem != null && LockedCoordinateSystem.CSType != Brimeto.Vce.Interfaces.SnapIn.CoordinateSystemtype.Undefined)
        isValidUcs = false;

      if(isValidUcs)
      {
        if(StationProvider is ISnapIn)
        {
          ISnapIn spi = (ISnapIn)StationProvider;

          if(spi.SerialNumber == containerDefinition.ReferenceSerial)
          {
            if(ShowCrossHairCursor)
            {
              ICursor vCursor = CrossHarCursor.Show(viewCollection, messagingView, mousePosition);
              m_clientSupport.GestureDispatcher.PushVisibleCursor(vCursor);
            }

            if(PickApertureEnabled)
            {
              ICursor vCursor = PickCursor.Show(viewCollection, messagingView, mousePosition);
              m_clientSupport.GestureDispatcher.PushVisibleCursor(vCursor);
            }

            m_clientSupport.DoStationCursor(this.StationCursor, StationProvider, viewCollection, messagingView, mousePosition);
          }
          else
            messagingView.HostCursor = ViewCursorType.HostArrow;
        }
        else
          messagingView.HostCursor = ViewCursorType.HostArrow;

        // Show the Gdi cursor.
        OnShowGdiCursor(viewCollection, messagingView, mousePosition);

        // Set the implementation to handled.
        showCursorArgs.Handled = true;
      }
    } // ShowCursor()
    #endregion ShowCursor

    #region GetContextMenuItems

    public IMenuItemController[] GetContextMenuItems(IViewSupportsCursor sendingView, Point clickPosition, ICollectionOfEntities alternativeSelection)
    {
      if(StationProvider == null)
      {
        return new MenuItemController[0];
      }

      if(sendingView != null && DefaultValidateContextMenu(sendingView))
      {
        if(sendingView is ISnapCategorySupport)
        {
          ISpacialContainer activeContainer = ((IRenderedModel)sendingView).ViewContainer as ISpacialContainer;
          object[] snapInfoObjs = new object[2];
          snapInfoObjs[0] = activeContainer.CoordinateSystemDefinition;
          snapInfoObjs[1] = StationProvider;
          return ((ISnapCategorySupport)sendingView).ProvideSnapMenuItems(SnappingCategory.VisualSnaps, menuItemController_CmdActivated, snapInfoObjs);
        }
      }
      return new MenuItemController[0];
    } // GetContextMenuItems()

    #endregion GetContextMenuItems

    #region menuItemController_CmdActivated

    /// <summary>
    /// This event handler function is activated by the menu provider from the StationOffsetSnapInfo object.
    /// </summary>
    /// <param name="sender">The object sending the command.</param>
    /// <param name="args">The StationOffsetSnapInfo providing the information.</param>
    private void menuItemController_CmdActivated(object sender, EventArgs args)
    {
      // Extract the info from the arguments.
      StationOffsetSnapInfo data = (StationOffsetSnapInfo)args;
      ICmdUIBase command = sender as ICmdUIBase;

      if(command != null && data != null)
      {
        SetStation(data.Station, data.Offset, InputMethod.Feedback, data.Project, command.ClickWindow);

        ValueChangedBySnapFeedbackEventArgs e = new ValueChangedBySnapFeedbackEventArgs(m_value);
        OnValueChangedBySnapFeedback(e);

        DoAutomaticTab();
      } // if()
    } // menuItemController_CmdActivated()
    #endregion menuItemController_CmdActivated

    #region OnFoundPoint

    /// <summary>
    /// Callback for ISnapPointListener used with KeyboardOnlyInput.
    /// </summary>
    /// <param name="point">The found point.</param>
    /// <param name="distance">The distance.</param>
    /// <param name="offset">The offset.</param>
    public void OnFoundPoint(Point3D point, double distance, double offset)
    {
      m_value.Distance = distance;
      m_value.Offset = offset;
      m_value.ShowAlternativeText = false;
    }
    #endregion

    #region BasicImplementation Pass Thru

    #region DefineCursor

    /// <summary>
    /// Call the DefineCursor method of the BasicImplementation object.
    /// </summary>
    public void DefineCursor()
    {
      AnchoredAtAlignmentMouseInputComponent basicImplementation = m_mouseAndAlignmentInput as AnchoredAtAlignmentMouseInputComponent;
      if(basicImplementation == null)
        return;

      basicImplementation.DefineCursor();
    } // DefineCursor()

    #endregion DefineCursor

    #region UpdateDisplay

    /// <summary>
    /// Update the appearance of the IDesignerInputController object.
    /// </summary>
    public void UpdateDisplay()
    {
      if(m_value.ProcessError(m_textBox))
        return;

      string text = m_textBox.Text;

      if(InputMethod != InputMethod.None)
      {
        try
        {
          if(InputProject != null)
          {
            text = GetFormattedValue();
          }

          if(m_textBox.Text != text)
          {
            m_value.StatusMessage = string.Empty;
            StatusMessage = string.Empty;
            m_textBox.Text = text;
          }

          TextNeedsParsing = false;
        }
        catch(UnitsException e)
        {
          _SetMessages(e.Message);
        }
      }
      else
      {
        _SetMessages(StatusMessage);
      }
    } // UpdateDisplay()

    #endregion UpdateDisplay()

    #region IsParser

    /// <summary>
    /// Gets whether this implemented class is a text parser.
    /// </summary>
    public bool IsParser
    {
      get { return true; }
    } // IsParser

    #endregion IsParser

    #region ParseText

    /// <summary>
    /// Determines whether the IDesignerInputController object set the value, the display or it needs parsing.
    /// </summary>
    public void ParseText()
    {
      // Check for the alternative text.
      if(m_value.ShowAlternativeText && (m_textBox.Text == string.Empty || m_textBox.Text == m_value.AlternativeText))
      {
        TextNeedsParsing = false;
        return;
      }

      try
      {
        TextNeedsParsing = false;

        m_value.Parse(InputProject, m_textBox.Text);
        InputMethod = InputMethod.Keyboard;
        m_value.StatusMessage = string.Empty;
        StatusMessage = string.Empty;
        UpdateDisplay();
      }
      catch(UnitsException e)
      {
        _SetMessages(e.Message);
      }
      catch(FormatException e)
      {
        _SetMessages(e.Message);
      }
      finally
      {
        OnValueChanged(new ValueChangedEventArgs(InputMethod.Keyboard));
      }
    } // ParseText()

    #endregion ParseText

    #region SynchronizeTextBox

    /// <summary>
    /// Forces the display of the object.
    /// </summary>
    public void SynchronizeTextBox()
    {
      m_coordInput.SynchronizeTextBox();
    } // UpdateDisplay()

    #endregion SynchronizeTextBox()

    #region ValueChangedBySnapFeedback Event

    /// <summary>
    /// Fires ValueChangedBySnapFeedback change event.
    /// </summary>
    /// <param name="e">The ValueChangedBySnapFeedbackEventArgs.</param>
    public void OnValueChangedBySnapFeedback(ValueChangedBySnapFeedbackEventArgs e)
    {
      m_coordInput.OnValueChangedBySnapFeedback(e);
    } // OnValueChangedBySnapFeedback()

    #endregion ValueChangedBySnapFeedback Event

    #region SnappingFilterFunc

    /// <summary>
    /// Gets and sets the method to be used to establish the filter state for snapping.
    /// </summary>
    public SnappingFilterFuncDelegate SnappingFilterFunc
    {
      get { return m_coordInput.SnappingFilterFunc; }
      set { m_coordInput.SnappingFilterFunc = value; }
    } // SnappingFilterFunc

    #endregion SnappingFilterFunc

    #region AllowEnterAsInputKey

    /// <summary>
    /// Gets or sets a value that indicates if the Enter key will be handled as input.
    /// </summary>
    public bool AllowEnterAsInputKey
    {
      get { return m_coordInput.AllowEnterAsInputKey; }
      set { m_coordInput.AllowEnterAsInputKey = value; }
    }

    #endregion AllowEnterAsInputKey

    #region ClientAreaText

    /// <summary>
    /// Gets or sets a value that specifies text to display in the client area of this control.
    /// </summary>
    public string ClientAreaText
    {
      get { return m_coordInput.ClientAreaText; }
      set { m_coordInput.ClientAreaText = value; }
    }

    #endregion ClientAreaText

    #region Select All

    /// <summary>
    /// Select all the text in the text box.
    /// </summary>
    public void SelectAll()
    {
      m_coordInput.SelectAll();
    } // SelectAll()

    #endregion Select All

    #region InputProject

    /// <summary>
    /// Gets the input project.
    /// </summary>
    public IProject InputProject
    {
      get { return m_mouseInputProperties.InputProject; }
    }

    #endregion InputProject

    #region WindowToWorldSpaceTransform(Point3D,untranformed,resultUCS)

    /// <summary>
    /// Transforms a point from Window space to World Space.
    /// </summary>
    /// <param name="value">The point to be transformed.</param>
    /// <param name="untransform">When false, this transformation is the opposite of WorldToProject.</param>
    /// <param name="resultUCS">The UCS base line the point to be transformed is based on.</param>
    /// <returns>The transformed Point3D object.</returns>
    public Point3D WindowToWorldSpaceTransform(Point3D value, bool untransform, Brimeto.Vce.Geometry.Matrix4D resultUCS)
    {
      return m_coordInput.WindowToWorldSpaceTransform(value, untransform, resultUCS);
    } // WindowToWorldSpaceTransform(Point3D,untranformed,resultUCS,clickedView)

    #endregion WindowToWorldSpaceTransform(Point3D,untranformed,resultUCS,clickedView)

    #region SetViewUcsCheckCallback

    /// <summary>
    /// Set the callback for validating a view for input before we will snap to an entity.
    /// </summary>
    /// <param name="entity">The IHaveUcs to check against.</param>
    /// <param name="project">The IProjectInternals containing the default view to be used as the callback.</param>
    public void SetViewUcsCheckCallback(IHaveUcs entity, IProjectInternals project)
    {
      m_coordInput.SetViewUcsCheckCallback(entity, project);
    }
    #endregion SetViewUcsCheckCallback

    #region _SetMessages

    /// <summary>
    /// Set the message to both the text box and the status bar.
    /// </summary>
    /// <param name="message">The message to set.</param>
    private void _SetMessages(string message)
    {
      m_value.InvalidText = m_textBox.Text;

      m_value.StatusMessage = message;
      StatusMessage = message;
    } // _SetMessages()
    #endregion _SetMessages

    #endregion BasicImplementation Pass Thru

    #region IEmbeddableControl Members

    #region EditData

    /// <summary>
    /// Gets the IEmbeddableControlEditData object without an update.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IEmbeddableControlEditData EditData
    {
      get { return m_value; }
    } // EditData
    #endregion EditData


    #region Data

    /// <summary>
    /// Gets or sets the IEmbeddableControlEditData object.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IEmbeddableControlEditData Data
    {
      get
      {
        SynchronizeTextBox();
        return (IEmbeddableControlEditData)m_value.Clone();
      }
      set
      {
        TextNeedsParsing = false;
        InputMethod = InputMethod.Automatic;

        m_value = (StationEditData)((StationEditData)value).Clone();

        ReadOnly = m_value.IsReadOnly;
        StationProvider = m_value.StationProvider;
        UpdateDisplay();
        OnValueChanged(new ValueChangedEventArgs(InputMethod.Automatic));
      } // set 
    } // Data

    #endregion Data

    #endregion IEmbeddableControl Members

    #region ICustomControl Members

    #region Focus

    /// <summary>
    /// Gives focus to the embeddable control.  If the control has multiple fields the focus will default to the first one.
    /// </summary>
    /// <returns>
    /// <see langword="true"/> if the operation was successful; otherwise, <see langword="false"/>.
    /// </returns>
    public bool Focus()
    {
      return m_customControlController.Focus();
    } // Focus()
    #endregion Focus

    #region OnValueChanged

    /// <summary>
    /// The event handler called when the value changes.
    /// </summary>
    /// <param name="e">The event args.</param>
    public void OnValueChanged(ValueChangedEventArgs e)
    {
      m_customControlController.OnValueChanged(e);
    }
    #endregion OnValueChanged

    #endregion ICustomControl Members

    #region GetFormattedValue

    /// <summary>
    /// Gets the formatted value, based on style, 
    /// </summary>
    /// <returns>The formatted station.</returns>
    public String GetFormattedValue()
    {
      return m_value.Format(InputProject, StationFormatProperties);
    }
    #endregion GetFormattedValue
    
    #region ICustomControl Pass Thru

    #region IconToolTip

    /// <summary>
    /// Gets the tooltip for the cursor icon.
    /// </summary>
    public String IconToolTip
    {
      get { return ControllerStrings.Brimeto_Vce_UI_Controls_StationEdit_ToolTip; }
    }
    #endregion IconToolTip

    #region InputMethod

    /// <summary>
    /// Gets or sets the method used to input the value.
    /// </summary>
    public InputMethod InputMethod
    {
      get { return m_customControlController.InputMethod; }
      set { m_customControlController.InputMethod = value; }
    }
    #endregion InputMethod

    #region StatusMessage

    /// <summary>
    /// Gets or sets the status message.
    /// </summary>
    public string StatusMessage
    {
      get { return m_customControlController.StatusMessage; }
      set { m_customControlController.StatusMessage = value; }
    }
    #endregion StatusMessage

    #region Text

    /// <summary>
    /// Gets or sets the Text contained in the control.
    /// </summary>
    [Description("The text contained in the control.")]
    [Category("Appearance")]
    [Browsable(false)]
    [DefaultValue("")]
    public string Text
    {
      get { return m_coordInput.ClientAreaText; }
      set { m_coordInput.ClientAreaText = value; }
    }
    #endregion Text

    #region CursorStyle

    /// <summary>
    /// Gets a value that specifies the style of cursor to be used for the control.
    /// </summary>
    public CursorStyle CursorStyle
    {
      get { return m_coordInput.CursorStyle; }
      set { m_coordInput.CursorStyle = value; }
    }
    #endregion CursorStyle

    #region ClickCoordinate

    /// <summary>
    /// Gets and sets the clicked coordinate.
    /// </summary>
    public Point3D ClickCoordinate
    {
      get { return m_coordInput.ClickCoordinate; }
      set { m_coordInput.ClickCoordinate = value; }
    } // ClickCoordinate
    #endregion ClickCoordinate

    #region ClickWindow

    /// <summary>
    /// Get or sets the window used for a given point.
    /// </summary>
    public IViewSupportsCursor ClickWindow
    {
      get { return m_coordInput.ClickWindow; }
      set { m_coordInput.ClickWindow = value; }
    } // ClickWindow
    #endregion ClickWindow

    #region SnapUsed

    /// <summary>
    /// Gets or sets the SnapMode.
    /// </summary>
    public SnapMode SnapUsed
    {
      get { return m_coordInput.SnapUsed; }
      set { m_coordInput.SnapUsed = value; }
    }
    #endregion SnapUsed

    #region SnappedToEntity

    /// <summary>
    /// Gets or sets the SerialNumber of the snapped to object.
    /// </summary>
    public uint SnappedToEntity
    {
      get { return m_coordInput.SnappedToEntity; }
      set { m_coordInput.SnappedToEntity = value; }
    }
    #endregion SnappedToEntity

    #region TextNeedsParsing

    /// <summary>
    /// Gets or sets whether the text displayed needs parsing.
    /// </summary>
    public bool TextNeedsParsing
    {
      get { return m_coordInput.TextNeedsParsing; }
      set { m_coordInput.TextNeedsParsing = value; }
    }
    #endregion TextNeedsParsing

    #region LockedUCS

    /// <summary>
    /// Gets and sets an optional Matrix4D object to be used as an offset to the UpdateCoordinateSpace method.
    /// </summary>
    public Brimeto.Vce.Geometry.Matrix4D LockedUCS
    {
      get { return m_coordInput.LockedUCS; }
      set { m_coordInput.LockedUCS = value; }
    }
    #endregion LockedUCS

    #region ProjectionPlaneTransform_Output

    /// <summary>
    /// Gets and sets the output plane on the object.
    /// </summary>
    public bool ProjectionPlaneTransform_Output
    {
      get { return m_coordInput.ProjectionPlaneTransform_Output; }
      set { m_coordInput.ProjectionPlaneTransform_Output = value; }
    }
    #endregion ProjectionPlaneTransform_Output

    #region ProjectionPlaneTransform_Input

    /// <summary>
    /// Gets and sets the input plane on the object.
    /// </summary>
    public bool ProjectionPlaneTransform_Input
    {
      get { return m_coordInput.ProjectionPlaneTransform_Input; }
      set { m_coordInput.ProjectionPlaneTransform_Input = value; }
    }
    #endregion ProjectionPlaneTransform_Input

    #region ReadOnly

    /// <summary>
    /// Gets or sets the state of the ReadOnly.
    /// </summary>
    public bool ReadOnly
    {
      get { return m_coordInput.ReadOnly; }
      set { m_coordInput.ReadOnly = value; }
    }
    #endregion ReadOnly


    #region RunningSnapsOverride

    /// <summary>
    /// Gets the Snap types that replace the overrides.
    /// </summary>
    public SnapMode[] RunningSnapsOverride
    {
      get { return m_coordInput.RunningSnapsOverride; }
      set { m_coordInput.RunningSnapsOverride = value; }
    }

    #endregion RunningSnapsOverride

    #region ReducedRunningSnaps

    /// <summary>
    /// Get reduced set of running snaps for filtered pick on alignment.
    /// </summary>
    public SnapMode[] ReducedRunningSnaps
    {
      get { return m_coordInput.ReducedRunningSnaps; }
    }
    #endregion ReducedRunningSnaps

    #region ClickLocation

    /// <summary>
    /// Gets or Sets the location where the click occurred.
    /// </summary>
    public Point3D ClickLocation
    {
      get { return m_coordInput.ClickLocation; }
      set { m_coordInput.ClickLocation = value; }
    }

    #endregion ClickLocation

    #region WindowToWorldSpaceTransform

    /// <summary>
    /// Transforms a point from Window space to World Space.
    /// </summary>
    /// <param name="value">The point to be transformed.</param>
    /// <param name="untransform">When false, this transformation is the opposite of WorldToProject.</param>
    /// <returns>The transformed Point3D object.</returns>
    public Point3D WindowToWorldSpaceTransform(Point3D value, bool untransform)
    {
      return m_coordInput.WindowToWorldSpaceTransform(value, untransform);
    } // WindowToWorldSpaceTransform
    #endregion WindowToWorldSpaceTransform

    #region WindowToWorldSpaceTransform

    /// <summary>
    /// Transform a vector from Window space to World Space.
    /// </summary>
    /// <param name="vec">The vector to be transformed.</param>
    /// <param name="v">When false, this transformation is the opposite of WorldToProject.</param>
    /// <param name="ucs">The UCS the vector is based on.</param>
    /// <returns>The transformed Vector3D object.</returns>
    public Vector3D WindowToWorldSpaceTransform(Vector3D vec, bool v, Brimeto.Vce.Geometry.Matrix4D ucs)
    {
      return m_coordInput.WindowToWorldSpaceTransform(vec, v, ucs);
    } // WindowToWorldSpaceTransform
    #endregion WindowToWorldSpaceTransform

    #region StatusWarningMessage

    /// <summary>
    /// Gets or sets the warning status message.
    /// </summary>
    public string StatusWarningMessage
    {
      get { return m_customControlController.StatusWarningMessage; }
      set { m_customControlController.StatusWarningMessage = value; }
    }

    #endregion StatusWarningMessage

    #region IsValid

    /// <summary>
    /// Gets whether the value is valid.
    /// </summary>
    public bool IsValid
    {
      get { return m_customControlController.IsValid; }
    }

    #endregion IsValid

    #region ValueChanged

    /// <summary>
    /// The event handler called when the value of this control changes.
    /// </summary>
    public event ValueChangedEventHandler ValueChanged
    {
      add { m_customControlController.ValueChanged += value; }
      remove { m_customControlController.ValueChanged -= value; }
    }
    #endregion ValueChanged

    #region ErrorMessageEvent

    /// <summary>
    /// Handling to report error messages.
    /// </summary>
    public event ErrorMessageEventHandler ErrorMessageEvent
    {
      add { m_customControlController.ErrorMessageEvent += value; }
      remove { m_customControlController.ErrorMessageEvent -= value; }
    }

    #endregion ErrorMessageEvent


    #region Image

    /// <summary>
    /// The Icon of the control.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public IRasterBitmap Image
    {
      get { return null; }
    } // Icon
    #endregion Image

    #region ImageHAlign

    /// <summary>
    /// Gets the horizontal alignment of the image that represets the data on the grid.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public ImageHAlign ImageHAlign
    {
      get { return ImageHAlign.Right; }
    }
    #endregion ImageHAlign

    #region IsUnUsedEditor

    /// <summary>
    /// IS the editor used or not by the material type.
    /// </summary>
    public bool IsUnusedEditor
    {
      get { return ((StationEditData)Data).IsUnusedEditor; }
    }

    #endregion IsUnUsedEditor

    #endregion ICustomControl Pass Thru

    #region CreateNewEditData

    /// <summary>
    /// Gets a new StationEditData object with empty values. Structure type can be determined by using the UnitType property.
    /// </summary>
    /// <returns>A new StationEditData object.</returns>
    public Brimeto.Sdk.UI.IEmbeddableControlEditData CreateNewEditData()
    {
      return new StationEditData();
    } // CreateNewEditData()
    #endregion CreateNewEditData

    #region UseVisualSnaps

    /// <summary>
    /// Gets or sets a value indicating whether the Visual snaps are enabled.
    /// </summary>
    public bool UseVisualSnaps
    {
      get { return m_useVisualSnaps; }
      set { m_useVisualSnaps = value; }
    }
    #endregion UseVisualSnaps

    #region SnappedPoint

    /// <summary>
    /// Gets or sets the snapped point.
    /// </summary>
    public Point3D SnappedPoint
    {
      get { return m_snappedPoint; }
      set { m_snappedPoint = value; }
    }
    #endregion SnappedPoint

    #region AutoTabInGrid

    /// <summary>
    /// when set to true causes the control to not call tab when it doesn't fit into a grid;
    /// </summary>
    public bool AutoTabInGrid
    {
      get { return m_autoTabInGrid; }
      set { m_autoTabInGrid = value; }
    }
    #endregion AutoTabInGrid

    #region TabsNeeded

    /// <summary>
    /// when set to >= 1 calls tab and decrements.  when it gets to zero it calls Focus.  This is done in FocusSpy class.
    /// </summary>
    public int TabsNeeded
    {
      get { return m_tabsNeeded; }
      set { m_tabsNeeded = value; }
    }
    #endregion TabsNeeded

    #region MouseInputProperties Pass Thru

    #region KeyboardOnlyInput

    /// <summary>
    /// Gets or sets a value that specifies whether this instance is allowed
    /// to call MouseInput methods.  Defaults to false.
    /// The value will be put to AllowMouseInput when this
    /// object is validated/assigned as active by input workflow.
    /// </summary>
    public bool KeyboardOnlyInput
    {
      get { return m_mouseInputProperties.KeyboardOnlyInput; }
      set { m_mouseInputProperties.KeyboardOnlyInput = value; }
    }
    #endregion KeyboardOnlyInput

    #region AutoTab

    /// <summary>
    /// Gets or sets a value that specifies whether this instance is allowed
    /// to automatically focus on another object controlled by implementations
    /// of this interface.	
    /// </summary>
    public bool AutoTab
    {
      get { return m_mouseInputProperties.AutoTab; }
      set { m_mouseInputProperties.AutoTab = value; }
    }
    #endregion AutoTab

    #region LockedCoordinateSystem

    /// <summary>
    /// Gets or sets a value that specifies an ICoordinateSystemDefinition
    /// that locks all coordinate mouse input to conform to it.  When the value
    /// of this property is null, all coordinate types are valid.
    /// </summary>
    public ICoordinateSystemDefinition LockedCoordinateSystem
    {
      get { return m_mouseInputProperties.LockedCoordinateSystem; }
      set { m_mouseInputProperties.LockedCoordinateSystem = value; }
    }
    #endregion LockedCoordinateSystem

    #region LastPickedCoordinateSystemDefinition

    /// <summary>
    /// Gets the ICoordinateSystemDefinition associated with last
    /// point of input.
    /// </summary>
    public ICoordinateSystemDefinition LastPickedCoordinateSystemDefinition
    {
      get { return m_mouseInputProperties.LastPickedCoordinateSystemDefinition; }
    }

    #endregion LastPickedCoordinateSystemDefinition

    #region AllowedCStypes

    /// <summary>
    /// Gets an array of ICoordinateSystemDefinition objects that are considered valid input.
    /// </summary>
    public List<CoordinateSystemtype> AllowedCStypes
    {
      get { return m_mouseInputProperties.AllowedCStypes; }
      set { m_mouseInputProperties.AllowedCStypes = value; }
    } // AllowedCoordinateSystemDefinitions
    #endregion AllowedCStypes

    #region DigitizerInputEnabled

    /// <summary>
    /// Gets or sets a Boolean value that determines whether the object responds to digitizer input.
    /// </summary>
    public bool DigitizerInputEnabled
    {
      get { return m_mouseInputProperties.DigitizerInputEnabled; }
      set { m_mouseInputProperties.DigitizerInputEnabled = value; }
    }
    #endregion DigitizerInputEnabled

    #region DigitizerStreamingImplemented

    /// <summary>
    /// Gets or sets a value indicating whether implementors respond to 
    /// DigitizerStreaming calls.
    /// </summary>
    public bool DigitizerStreamingImplemented
    {
      get { return m_mouseInputProperties.DigitizerStreamingImplemented; }
      set { m_mouseInputProperties.DigitizerStreamingImplemented = value; }
    }
    #endregion DigitizerStreamingImplemented

    #region ValidateMouseInputFunc

    /// <summary>
    /// Gets or sets the IMouseInput delegate that determines where input is valid.
    /// </summary>
    public Func<IViewSupportsCursor, bool> ValidateMouseInputFunc
    {
      get { return m_mouseInputProperties.ValidateMouseInputFunc; }
      set { m_mouseInputProperties.ValidateMouseInputFunc = value; }
    }
    #endregion ValidateMouseInputFunc

    #region InstallHangdlers

    /// <summary>
    /// Gets or sets the value of installHandlers.  False by default, both
    /// snapIn and project-based (old-style) implementations support
    /// handling these events.
    /// </summary>
    public bool InstallHandlers
    {
      get { return m_mouseInputProperties.InstallHandlers; }
      set { m_mouseInputProperties.InstallHandlers = value; }
    }

    #endregion InstallHangdlers

    #region DigitizerUpImplemented

    /// <summary>
    /// Gets or sets a value indicating whether implementors respond to 
    /// DigitizerUp calls.
    /// </summary>
    public bool DigitizerUpImplemented
    {
      get { return m_mouseInputProperties.DigitizerUpImplemented; }
      set { m_mouseInputProperties.DigitizerUpImplemented = value; }
    }
    #endregion DigitizerUpImplemented

    #region DigitizerDownImplemented

    /// <summary>
    /// Gets or sets a value indicating whether implementors respond to 
    /// DigitizerDown calls.
    /// </summary>
    public bool DigitizerDownImplemented
    {
      get { return m_mouseInputProperties.DigitizerDownImplemented; }
      set { m_mouseInputProperties.DigitizerDownImplemented = value; }
    }
    #endregion DigitizerDownImplemented

    #region DigitizerRawUpImplemented

    /// <summary>
    /// Gets or sets a value indicating whether implementors respond to 
    /// DigitizerRawUp calls.
    /// </summary>
    public bool DigitizerRawUpImplemented
    {
      get { return m_mouseInputProperties.DigitizerRawUpImplemented; }
      set { m_mouseInputProperties.DigitizerRawUpImplemented = value; }
    }
    #endregion DigitizerRawUpImplemented

    #region DigitizerRawStreamingImplemented

    /// <summary>
    /// Gets or sets a value indicating whether implementors respond to 
    /// DigitizerRawStreaming calls.
    /// </summary>
    public bool DigitizerRawStreamingImplemented
    {
      get { return m_mouseInputProperties.DigitizerRawStreamingImplemented; }
      set { m_mouseInputProperties.DigitizerRawStreamingImplemented = value; }
    }
    #endregion DigitizerRawStreamingImplemented

    #endregion MouseInputProperties Pass Thru

    #region MouseInput Pass Thru

    #region ShowGdiCursor

    /// <summary>
    /// Event that occurs when it is time to show the Gdi cursor.
    /// </summary>
    public event ShowGdiCursorHandler ShowGdiCursor
    {
      add { m_mouseInputProperties.ShowGdiCursor += value; }
      remove { m_mouseInputProperties.ShowGdiCursor -= value; }
    }
    #endregion ShowGdiCursor

    #region MouseMoveInViewEvent

    /// <summary>
    /// Event raised when the pointer moves over a view.  This event is used
    /// to for prompting the user.
    /// </summary>
    public event ViewMouseEventHandler MouseMoveInViewEvent
    {
      add { m_mouseInputProperties.MouseMoveInViewEvent += value; }
      remove { m_mouseInputProperties.MouseMoveInViewEvent -= value; }
    }
    #endregion MouseMoveInViewEvent

    #region InputProjectObservable

    /// <summary>
    /// Gets the Observable input projects.
    /// </summary>
    public IObservable<IProject> InputProjectObservable
    {
      get { return m_mouseInput.InputProjectObservable; }
    }
    #endregion InputProjectObservable

    #region AllowContextMenuFuncs

    /// <summary>
    /// Gets the Func delegates for allowing/disallowing context menu.
    /// </summary>
    public List<Func<IViewSupportsCursor, bool>> AllowContextMenuFuncs
    {
      get { return m_mouseInput.AllowContextMenuFuncs; }
    }
    #endregion AllowContextMenuFuncs

    #region AllowMouseInputFuncs

    /// <summary>
    /// Gets the Func delegates for allowing/disallowing mouse input.
    /// </summary>
    public List<Func<IViewSupportsCursor, bool>> AllowMouseInputFuncs
    {
      get { return m_mouseInput.AllowMouseInputFuncs; }
    }
    #endregion AllowMouseInputFuncs

    #region ShowCursorAction

    /// <summary>
    /// Gets and sets the action to process on an IMouseInput trigger to show the cursor.
    /// </summary>
    public Action<ICollection, IViewSupportsCursor, Point, ShowCursorArgs> ShowCursorAction
    {
      get { return m_mouseInput.ShowCursorAction; }
      set { m_mouseInput.ShowCursorAction = value; }
    }
    #endregion ShowCursorAction

    #region MouseMoveInViewAction

    /// <summary>
    /// Gets and sets the action to process on an IMouseInput trigger to handle mouse move.
    /// </summary>
    public Action<IViewSupportsCursor, IMouseEventArgsAdapter> MouseMoveInViewAction
    {
      get { return m_mouseInput.MouseMoveInViewAction; }
      set { m_mouseInput.MouseMoveInViewAction = value; }
    }
    #endregion MouseMoveInViewAction

    #region MouseDownInViewAction

    /// <summary>
    /// Gets and sets the action to process on an IMouseInput trigger to handle mouse down.
    /// </summary>
    public Action<IViewSupportsCursor, IMouseEventArgsAdapter> MouseDownInViewAction
    {
      get { return m_mouseInput.MouseDownInViewAction; }
      set { m_mouseInput.MouseDownInViewAction = value; }
    }
    #endregion MouseDownInViewAction

    #region DoAutomaticTab

    /// <summary>
    /// Calls the NextControlAction that was set during construction.
    ///  Works in conjunction with SynchronizeTextBox
    /// </summary>
    public void DoAutomaticTab()
    {
      m_mouseInput.DoAutomaticTab();
    } // DoAutomaticTab()
    #endregion DoAutomaticTab

    #region OnShowGdiCursor

    /// <summary>
    /// Event fired from input controllers that need to display the Gdi cursor.
    /// </summary>
    /// <param name="viewCollection">The collection of Views.</param>
    /// <param name="messagingView">The current Window.</param>
    /// <param name="mousePosition">The mouse position.</param>
    public void OnShowGdiCursor(ICollection viewCollection, IViewSupportsCursor messagingView, Point mousePosition)
    {
      m_mouseInput.OnShowGdiCursor(viewCollection, messagingView, mousePosition);
    } // OnShowGdiCursor()
    #endregion OnShowGdiCursor

    #region OnMouseMoveInViewEvent

    /// <summary>
    /// Raises the <see cref="E:MouseMoveInViewEvent"/> event similar to .NET frameworks.
    /// </summary>
    /// <param name="sendingView">The sending IViewSupportsCursor.</param>
    /// <param name="e">The IMouseEventArgsAdapter.</param>
    public void OnMouseMoveInViewEvent(IViewSupportsCursor sendingView, IMouseEventArgsAdapter e)
    {
      m_mouseInput.OnMouseMoveInViewEvent(sendingView, e);
    } // OnMouseMoveInViewEvent()
    #endregion OnMouseMoveInViewEvent

    #region UserFilteredPick

    /// <summary>
    /// Pick a entity with the usual pick rules. Use for inputs that need entities for visual feedback.
    /// </summary>
    /// <param name="sendingView">The IViewSupportsCursor which sent this Pick request.</param>
    /// <param name="pickLocation">The location to pick around.</param>
    /// <returns>A collection of entities from PickRoot.GetEntities.</returns>
    public ICollection UserFilteredPick(IViewSupportsCursor sendingView, Point pickLocation)
    {
      return m_mouseInput.UserFilteredPick(sendingView, pickLocation);
    } // UserFilteredPick()
    #endregion UserFilteredPick

    #region ComputePickAperture

    /// <summary>
    /// Compute a world space box around a Window-space point. Use for inputs that need to do inside/outside selection.
    /// </summary>
    /// <param name="sendingView">The IViewSupportsCursor which sent this Pick request.</param>
    /// <param name="pickLocation">The location to pick around.</param>
    /// <returns>Limits3D in world space or null if no Document.</returns>
    public Limits3D ComputePickAperture(IViewSupportsCursor sendingView, Point pickLocation)
    {
      return m_mouseInput.ComputePickAperture(sendingView, pickLocation);
    } // ComputePickAperture

    #endregion ComputePickAperture

    #region UnFilteredPick

    /// <summary>
    /// Pick a entity with no filtering.  Use this for selecting members. Don't use for simple snapping.
    /// </summary>
    /// <param name="sendingView">The IViewSupportsCursor which sent this Pick request.</param>
    /// <param name="pickLocation">The location to pick around.</param>
    /// <returns>A collection of entities from PickRoot.GetEntities.</returns>
    public ICollection UnFilteredPick(IViewSupportsCursor sendingView, Point pickLocation)
    {
      return m_mouseInput.UnFilteredPick(sendingView, pickLocation);
    } // UnFilteredPick()
    #endregion UnFilteredPick

    #region UnFilteredComponentPick

    /// <summary>
    /// Pick a IElementSelect'able Member by UserCoordinates using a keyed off PickGroup from the GraphicsModel.Data.
    /// Use this for selecting members, displaying components, etc.
    /// </summary>
    /// <param name="sendingView">The IViewSupportsCursor sending the request.</param>
    /// <param name="pickLocation">The location in UserCooordinates Drawing Units.</param>
    /// <returns>A dictionary of items where the Key is the Member Serial Number and the value is an IEnumerable&lt;string&gt; containing components of that Member.</returns>
    public IDictionary<uint, IEnumerable<string>> UnFilteredComponentPick(IViewSupportsCursor sendingView, Point pickLocation)
    {
      return m_mouseInput.UnFilteredComponentPick(sendingView, pickLocation);
    } // UnFilteredComponentPick()
    #endregion UnFilteredComponentPick

    #endregion MouseInput Pass Thru

    #region AnchoredAtAlignmentMouseInputComponent Pass Thru

    #region PolysegExtend

    /// <summary>
    /// Gets or sets the extension distance for the project alignment.
    /// </summary>
    public double PolysegExtend
    {
      get { return this.m_mouseAndAlignmentInput.PolysegExtend; }
      set { this.m_mouseAndAlignmentInput.PolysegExtend = value; }
    }
    #endregion PolysegExtend

    #region CrossHarCursor

    /// <summary>
    /// Gets the cursor for cross-hairs.
    /// </summary>
    public ISimpleCursor CrossHarCursor
    {
      get { return this.m_mouseAndAlignmentInput.CrossHarCursor; }
    }
    #endregion CrossHarCursor

    #region PickCursor

    /// <summary>
    /// Gets the cursor for pick.
    /// </summary>
    public ISimpleCursor PickCursor
    {
      get { return this.m_mouseAndAlignmentInput.PickCursor; }
    }
    #endregion PickCursor

    #region StationCursor

    /// <summary>
    /// Gets the cursor for location of the station.
    /// </summary>
    public IStationCursor StationCursor
    {
      get { return this.m_mouseAndAlignmentInput.StationCursor; }
    }
    #endregion StationCursor

    #region PickApertureEnabled

    /// <summary>
    /// Gets a value that indicates whether the pick cursor will be displayed.
    /// </summary>
    public bool PickApertureEnabled
    {
      get { return this.m_mouseAndAlignmentInput.PickApertureEnabled; }
    }
    #endregion PickApertureEnabled

    #region ShowCrossHairCursor

    /// <summary>
    /// Gets a value that indicates whether the cross cursor will be displayed.
    /// </summary>
    public bool ShowCrossHairCursor
    {
      get { return this.m_mouseAndAlignmentInput.ShowCrossHairCursor; }
    }
    #endregion ShowCrossHairCursor

    #region FindAnchorPoint

    /// <summary>
    /// Calculate the station and offset from the station provider for a given point.
    /// </summary>
    /// <param name="refPoint">The reference point.</param>
    /// <param name="station">The reference station.</param>
    /// <param name="offset">The reference offset</param>
    /// <returns>The Point3D object which is the nearest point based on the reference point.</returns>
    public Point3D FindAnchorPoint(Point3D refPoint, out double station, out double offset)
    {
      return this.m_mouseAndAlignmentInput.FindAnchorPoint(refPoint, out station, out offset);
    }
    #endregion AnchorPoint

    #region FindAnchorPointOnAlignment

    /// <summary>
    /// Calculate the station and offset based on the station provider for a given point.
    /// </summary>
    /// <param name="refPoint">The reference point.</param>
    /// <param name="station">The reference station.</param>
    /// <param name="offset">The reference offset.</param>
    /// <returns>The Point3D object which is the nearest point based on the reference point.</returns>
    public Point3D FindAnchorPointOnStationProvider(Point3D refPoint, out double station, out double offset)
    {
      return this.m_mouseAndAlignmentInput.FindAnchorPointOnStationProvider(refPoint, out station, out offset);
    }
    #endregion FindAnchorPointOnAlignment

    #region FindAnchorPointOnBaseLine

    /// <summary>
    /// Compute a anchor point and station when using a base line and not a alignment.
    /// </summary>
    /// <param name="refPoint">The reference point.</param>
    /// <param name="station">The station.</param>
    /// <param name="offset">The offset.</param>
    /// <returns>The Point3D object which is the nearest point based on the reference point.</returns>
    public Point3D FindAnchorPointOnBaseLine(Point3D refPoint, out double station, out double offset)
    {
      return this.m_mouseAndAlignmentInput.FindAnchorPointOnBaseLine(refPoint, out station, out offset);
    }
    #endregion FindAnchorPointOnBaseLine

    #region FireAlignmentChanged

    /// <summary>
    /// Event fired when Alignment property changes.
    /// </summary>
    public event System.EventHandler StationProviderChanged
    {
      add { this.m_mouseAndAlignmentInput.StationProviderChanged += value; }
      remove { this.m_mouseAndAlignmentInput.StationProviderChanged -= value; }
    }

    /// <summary>
    /// Fire the AlignmentChanged event.
    /// </summary>
    public void FireStationProviderChanged()
    {
      this.m_mouseAndAlignmentInput.FireStationProviderChanged();
    }
    #endregion FireAlignmentChanged

    #endregion AnchoredAtAlignmentMouseInputComponent Pass Thru

    #region ValueChangedBySnapFeedback Event

    /// <summary>
    /// Fires ValueChangedBySnapFeedback change event.
    /// </summary>
    [Category("Action")]
    [Description("Occurs when the value is changed after a snap action.")]
    public event ValueChangedBySnapFeedbackEventHandler ValueChangedBySnapFeedback
    {
      add { this.m_snapFeedback.ValueChangedBySnapFeedback += value; }
      remove { this.m_snapFeedback.ValueChangedBySnapFeedback -= value; }
    }
    #endregion ValueChangedBySnapFeedback Event

    #region PrepareForValueChangedBySnapFeedback Event

    /// <summary>
    /// Fires PrepareForValueChangedBySnapFeedback change event.
    /// </summary>
    [Category("Action")]
    [Description("Occurs before the ValueChangedBySnapFeedback event.")]
    public event PrepareForValueChangedBySnapFeedbackEventHandler PrepareForValueChangedBySnapFeedback
    {
      add { this.m_snapFeedback.PrepareForValueChangedBySnapFeedback += value; }
      remove { this.m_snapFeedback.PrepareForValueChangedBySnapFeedback -= value; }
    }
    #endregion PrepareForValueChangedBySnapFeedback Event
  }
}
