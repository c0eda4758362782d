#region Using
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Utilities.Extensions;
using Brimeto.Vce.Units;
using Brimeto.Vce.Utilities.Logging;
#endregion

namespace Brimeto.Sdk.UI
{
  /// <summary>
  /// A controller that shows/edits a linear value in a combo box
  /// in terms of rez type - Low, Medium, High, etc.
  /// </summary>
  public class ResolutionEditController : 
    IResolutionEditControl,
    ICustomControl
  {
    #region Constructor
    public ResolutionEditController(
      object control,
      IComboBoxAdapter comboBox,
      IClientSupport clientSupport,
      IHandleLoadedAndUnloaded loaderAndUnloader,
      IDisplayStatus displayStatus)
    {
      m_comboBoxAdapter = comboBox;
      m_clientSupport = clientSupport;

      // When no separate control object is supplied, this controller acts as the control for the
      // shared implementation, which then reports on this instance.
      this.m_customControlController = new CustomControlControllerImplementation(
        control == null ? this : control,
        ControllerStrings.ResolutionEdit_Name,
        () => ControllerStrings.ResolutionEdit_ToolTip,
        comboBox,
        displayStatus);

      comboBox.IsReadOnly = false;
      comboBox.DropDownStyle = ComboBoxDropdownStyle.DropDown;
      comboBox.OnGotFocusAction += this.OnComboBoxGotFocus;
      comboBox.OnLostFocusAction += this.OnComboBoxLostFocus;
      comboBox.ComboBoxDropDownClosedAction += this.OnDropDownClosed;
      comboBox.OnEnteredTextChangedAction += this.OnEnteredTextChanged;

      // Placeholder presets with a range of 0 to 2 keep the list and the bounds populated until
      // SetValues is called with real numbers. Stock items are built against whatever project is
      // assumed at this point.
      SetValues(0, 0, 0, 0, 2);

      Action disposeAction = null;
      Action unhandleAction = null;

      // The subscription to the assumed project stays live until unload. Each new project first
      // removes the unit handler from the previous one, so a handler is only ever attached to the
      // current project.
      disposeAction += clientSupport.InputSettings.AssumedProjectObservable.Subscribe(project =>
        {
          // cleanup our subscriptions 
          unhandleAction?.Invoke();
          unhandleAction = null;

          if (project != null)
          {
            ((Brimeto.Vce.Units.Linear)project.Units.Linear).LinearUnitChangeEvent += this.OnPrimaryUnitsChanged;
            // The handler is removed through the project captured here rather than through
            // Project, because by the time this runs the assumed project may already have changed.
            unhandleAction = () =>
              {
                ((Brimeto.Vce.Units.Linear)project.Units.Linear).LinearUnitChangeEvent -= this.OnPrimaryUnitsChanged;
              };
          }
        }).Dispose;
      // Unload disposes the project subscription first, so no further project can attach a
      // handler, and only then removes the handler from the last project.
      loaderAndUnloader.UnloadedAction += () =>
        {
          // cleanup our subscriptions 
          disposeAction?.Invoke();
          disposeAction = null;
          unhandleAction?.Invoke();
          unhandleAction = null;
        };
    }
    #endregion
    #region ResolutionAndUnits

    /// <summary>
    /// A simple little bit of data we put into the drop down list.
    /// </summary>
    class ResolutionAndUnits
    {
      private IProject m_project;
      private string m_text;
      private ResolutionType m_type;
      private double m_value;

      public ResolutionType Type
      {
        get { return m_type; }
        set { m_type = value; }
      }

      public double Value
      {
        get { return m_value; }
        set { m_value = value; }
      }

      public string Text
      {
        get
        {
          // The shared format properties are copied before the suffix and group divider are turned
          // off, so other users of the project's formatting are not affected.
          var copy = ((LinearFormatProperties)m_project.Units.Linear.Properties).Copy();
          copy.AddSuffix = false;
          copy.ShowGroupDivider = false;
          return m_project.Units.Linear.Format(Value, copy);
        }
      }

      /// <summary>
      /// The list text fills the preset's caption with the formatted value, suffix included. The
      /// Text property omits the suffix and is used where the user may edit the value.
      /// </summary>
      public override string ToString()
      {
        var temp = m_project.Units.Linear.Format(Value);
        return string.Format(m_text, temp);
      }


      public ResolutionAndUnits(IProject project, string text, double value, ResolutionType type)
      {
        m_project = project;
        Value = value;
        m_text = text;
        Type = type;
      }
    }
    #endregion
    #region Member Fields
    private readonly IComboBoxAdapter m_comboBoxAdapter;
    private readonly IClientSupport m_clientSupport;

    // values
    private double m_value = 0;
    private double m_min = 0;
    private double m_max = 0;

    private IList<ResolutionAndUnits> m_stockItems = new List<ResolutionAndUnits>();
    private readonly ICustomControl m_customControlController;
    #endregion
    #region Methods

    private void UpdateComboBoxData()
    {
      this.m_comboBoxAdapter.Items.Clear();
      if (m_stockItems.Count > 0)
      {
        this.m_comboBoxAdapter.AddRange(m_stockItems.ToArray());

        // select the first item
        this.m_comboBoxAdapter.SelectedItem = this.m_comboBoxAdapter.Items[0];
      }
    }

    /// <summary>
    /// React to the combobox getting focus while it is not dropped down.
    /// Show the value with more precision and don't show the suffix.
    /// This looks cleaner and is better to type.
    /// </summary>
    private void OnComboBoxGotFocus()
    {
      if (!this.m_comboBoxAdapter.DroppedDown)
      {
        LinearFormatProperties copy = ((LinearFormatProperties)this.Project.Units.Linear.Properties).Copy();
        copy.AddSuffix = false;
        copy.ShowGroupDivider = false;

        // this does have a tad more precision
        this.m_comboBoxAdapter.TextThatShowsUpWhenTheComboBoxIsClosed = this.Project.Units.Linear.Format(Value, copy);
      }
    }

    private void OnComboBoxLostFocus()
    {
      double temp;
      // TryParse only decides whether the entered text counts as a number. The value itself comes
      // from the unit parser, so it is read in project units rather than as a raw double. Text
      // that does not parse leaves the previous value unchanged.
      if (double.TryParse(m_comboBoxAdapter.EnteredText, out temp))
      {
        // since we are not showing the suffix (because if we do it is a hassle to remove it)
        // parse the value without the suffix.
        this.Value = this.Project.Units.Linear.Parse(this.m_comboBoxAdapter.EnteredText);
      }

      m_comboBoxAdapter.TextThatShowsUpWhenTheComboBoxIsClosed =
        string.Format(ControllerStrings.ResolutionEdit_Resolution_Custom,
        this.Project.Units.Linear.Format(Value));
      // The closed text is always set to the custom caption here, even when the value came from a
      // preset.
      VerifyResolution();
    }

    private void OnEnteredTextChanged()
    {
      this.m_comboBoxAdapter.ClearErrorsAndWarnings();
    }

    /// <summary>
    ///   Refreshes the list and the shown text for the new units
    /// </summary>
    /// <param name = "sender"></param>
    private void OnPrimaryUnitsChanged(object sender)
    {
      // The stock items format their values on demand, so rebuilding the list is enough to show
      // them in the new units. The stored value itself is not converted.
      var selected = this.m_comboBoxAdapter.SelectedItem;
      this.UpdateComboBoxData();
      this.m_comboBoxAdapter.SelectedItem = selected;
      this.m_comboBoxAdapter.TextThatShowsUpWhenTheComboBoxIsClosed =
        string.Format(ControllerStrings.ResolutionEdit_Resolution_Custom,
        this.Project.Units.Linear.Format(this.Value));
    }


    private void OnDropDownClosed()
    {
      // SelectedItem is null when the drop-down closes without a choice, and in that case the
      // typed value is kept.
      if (this.m_comboBoxAdapter.SelectedItem != null)
      {
        // store as model value
        this.Value = ((ResolutionAndUnits)this.m_comboBoxAdapter.SelectedItem).Value;

        // more precise than textThing
        LinearFormatProperties copy = ((LinearFormatProperties)this.Project.Units.Linear.Properties).Copy();
        copy.AddSuffix = false;
        copy.ShowGroupDivider = false;
        this.m_comboBoxAdapter.TextThatShowsUpWhenTheComboBoxIsClosed =
          this.Project.Units.Linear.Format(this.Value, copy);
      }
    }

    IProject Project => this.m_clientSupport.InputSettings.AssumedProject;

    /// <summary>
    ///   Simply does error/warning checking on the value based off of the minimum
    ///   and maximum values.
    /// </summary>
    /// <returns>True if the value is valid</returns>
    public bool VerifyResolution()
    {
      string strError;
      // GetValue takes the selected preset's value ahead of the stored one, so validation follows
      // the current selection.
      Value = this.GetValue();

      if (double.IsNaN(Value))
      {
        StatusMessage = ControllerStrings.ResolutionEdit_InvalidResolution;
        return false;
      }
      // Both bounds are inclusive. The comparison uses internal units, and ToModel converts the
      // bounds to display units only for the message. For example, with min 0.1 and max 2 and a
      // value of 3, the message shows both bounds converted.
      if (Value > m_max || Value < m_min)
      {
        strError = string.Format(ControllerStrings.ResolutionEdit_InvalidResolutionValue,
                                 this.ToModel(m_min),
                                 this.ToModel(m_max));
        StatusMessage = strError;
        return false;
      }
      return true;
    }

    private double GetValue()
    {
      double value = double.NaN;

      //if its the custom controller just use what is saved
      if (m_comboBoxAdapter.SelectedIndex < 0)
      {
        value = this.Value;
      }
      //or get use the units from the selected item
      else
      {
        value = ((ResolutionAndUnits)m_comboBoxAdapter.SelectedItem).Value;
      }
      return value;
    }

    private double ToModel(double value)
    {
      // This converts an internal value into the project's current display unit.
      return this.Project.Units.Linear.Convert(value, this.Project.Units.Linear.DisplayType);
    }

    #endregion
    #region IResolutionEditControl

    /// <summary>
    ///   The current resolution value - the internal value in the measurement class.
    /// </summary>
    public double Value
    {
      get => this.m_value;
      set => this.m_value = value;
    }

    public void SetValues(double low, double medium, double high, double minimum, double maximum)
    {
      this.m_min = minimum;
      this.m_max = maximum;

      // The order low, medium, high sets the list order, and UpdateComboBoxData selects the first
      // of them.
      this.m_stockItems.Clear();
      this.m_stockItems.Add(new ResolutionAndUnits(this.Project, ControllerStrings.ResolutionEdit_Resolution_Minimum,
                                                   low, ResolutionType.Low));
      this.m_stockItems.Add(new ResolutionAndUnits(this.Project, ControllerStrings.ResolutionEdit_Resolution_Optimal,
                                                   medium, ResolutionType.Medium));
      this.m_stockItems.Add(new ResolutionAndUnits(this.Project, ControllerStrings.ResolutionEdit_Resolution_Full, high,
                                                   ResolutionType.High));

      this.UpdateComboBoxData();

      // After a rebuild, Value is reset to the first preset's value.
      Value = this.GetValue();
    }

    /// <summary>
    ///   Select the item based off of the type.
    /// </summary>
    /// <param name = "type"></param>
    public void SelectValue(ResolutionType type)
    {
      if (m_comboBoxAdapter.Items.Count > 0)
      {
        // If no item has the requested type, the current selection is kept instead of being
        // cleared.
        this.m_comboBoxAdapter.SelectedItem =
          this.m_comboBoxAdapter.Items.OfType<ResolutionAndUnits>().Where(a => a.Type == type).FirstOrDefault() 
          ?? this.m_comboBoxAdapter.SelectedItem;
      }
    }
    #endregion
    #region Properties

    /// <summary>
    /// Build a formatted double to show the value in a consistent way
    /// </summary>
    /// <returns></returns>
    public string GetFormattedValue()
    {
      return this.m_customControlController.GetFormattedValue();
    }

    #endregion
    #region Events

    public event ValueChangedEventHandler ValueChanged
    {
      add => this.m_customControlController.ValueChanged += value;
      remove => this.m_customControlController.ValueChanged -= value;
    }

    public event ErrorMessageEventHandler ErrorMessageEvent
    {
      add => this.m_customControlController.ErrorMessageEvent += value;
      remove => this.m_customControlController.ErrorMessageEvent -= value;
    }

    #endregion
    #region ICustomControl

    public string IconToolTip => this.m_customControlController.IconToolTip;
    InputMethod ICustomControl.InputMethod
    {
      get => this.m_customControlController.InputMethod;
      set => this.m_customControlController.InputMethod = value;
    }

    public string StatusMessage
    {
      get => this.m_customControlController.StatusMessage;
      set => this.m_customControlController.StatusMessage = value;
    }

    public string StatusWarningMessage
    {
      get => this.m_customControlController.StatusWarningMessage;
      set => this.m_customControlController.StatusWarningMessage = value;
    }

    public bool IsValid => this.m_customControlController.IsValid;

    public bool Focus()
    {
      return this.m_customControlController.Focus();
    }

    public void OnValueChanged(ValueChangedEventArgs e) => this.m_customControlController.OnValueChanged(e);

    #endregion
  }
}
