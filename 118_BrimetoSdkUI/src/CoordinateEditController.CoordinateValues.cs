/*
 * Manages the coordinate values held in the control's edit data: it sets them from a point, from a
 * coordinate object or from raw value and type pairs, and it also reads them back, clears them and
 * checks whether they are valid. Each setter writes into m_CoordinateEditData, clears the invalid
 * and status text where it stores a value, then calls UpdateDisplay and raises OnValueChanged. The
 * point and coordinate setters also raise OnPointSelected after that. The Data property exchanges
 * the whole edit data through Clone in both directions, and its getter synchronizes the text box
 * first. Input method, click location, click window and snap mode are reset on each set, so they
 * describe how the current value arrived.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using Brimeto.Vce.Coordinates;
using Brimeto.Sdk.Coordinates;
using Brimeto.Sdk.Units;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Sdk.Interfaces.Math;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Coordinates.Abstract;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.GraphicsModel;
using Brimeto.Sdk.DataAccess.Storage.Coordinates;
using Brimeto.Vce.Interfaces.Coordinates;
using Brimeto.Vce.Interfaces.KeyIn;
using Brimeto.Vce.Units;

namespace Brimeto.Sdk.UI
{
  public partial class CoordinateEditController : ICustomControl, ICoordinateEditControl, IAllowCoordinateMouseInput, IAllowTextBoxInput, IMouseInputProperties, IAllowAnchorPointInput, IUseVisualSnaps, IEmbeddableAutoTabControl, IAllowMouseInput, ISupportAnchorPointInput, ISupportCoordinateMouseInput, ISupportTextBoxInput, ISupportMouseInput, IEmbeddableControl, IValueChangedBySnapFeedbackEventHandler, ICoordinateEditControlInternal
  {
    /// <summary>
    /// The setter casts the incoming value to CoordinateEditData, so any other
    /// IEmbeddableControlEditData implementation throws InvalidCastException. It stores a Clone of
    /// that value and copies its read-only flag. The locked coordinate system changes only when the
    /// data carries one, so a null definition keeps the current lock. The getter calls
    /// SynchronizeTextBox before cloning, so text typed but not yet parsed is included in the
    /// returned data.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    [Browsable(false)]
    public virtual IEmbeddableControlEditData Data
    {
      set
      {
        this.ClickLocation = Point3D.Undefined;
        this.ClickWindow = (IViewSupportsCursor) null;
        this.SnapUsed = SnapMode.None;
        this.InputMethod = InputMethod.TEXT_BOX_INPUT;
        this.m_CoordinateEditData = (CoordinateEditController.CoordinateEditData) ((CoordinateEditController.CoordinateEditData) value).Clone();
        this.ReadOnly = this.m_CoordinateEditData.IsReadOnly;
        _ = this.m_CoordinateEditData.Project;
        if (this.m_CoordinateEditData.CoordinateSystemDefinition != null)
          this.LockedCoordinateSystem = this.m_CoordinateEditData.CoordinateSystemDefinition;
        this.UpdateDisplay();
        this.OnValueChanged(new ValueChangedEventArgs(InputMethod.TEXT_BOX_INPUT));
      }
      get
      {
        this.SynchronizeTextBox();
        return (IEmbeddableControlEditData) this.m_CoordinateEditData.Clone();
      }
    }

    /// <summary>
    /// Returns a new, empty edit data object that is not attached to this control; a caller fills
    /// it and hands it back through the Data setter.
    /// </summary>
    public IEmbeddableControlEditData CreateNewEditData() => (IEmbeddableControlEditData) new CoordinateEditController.CoordinateEditData();

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual IRasterBitmap Image => (IRasterBitmap) null;

    [Browsable(false)]
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public virtual ImageHAlign ImageHAlign => ImageHAlign.Center;

    /// <summary>
    /// The sender is ignored; the handler only refreshes the display from the current edit data.
    /// </summary>
    private void OnTextBoxValueChanged(object s) => this.UpdateDisplay();

    /// <summary>
    /// Resets the calculator, the serial number, the values, the messages and the click and snap
    /// state before the display update, so the value-changed event reports an empty value as text
    /// box input.
    /// </summary>
    public void Clear()
    {
      this.m_SinglePointCalculator.Reset();
      this.m_CoordinateEditData.PointSerialNumber = 0U;
      this.m_CoordinateEditData.CoordValues.Clear();
      this.m_CoordinateEditData.InvalidText = string.Empty;
      this.m_CoordinateEditData.StatusMessage = string.Empty;
      this.StatusMessage = string.Empty;
      this.m_CoordinateEditData.IsValueSet = false;
      this.ClickLocation = Point3D.Undefined;
      this.ClickWindow = (IViewSupportsCursor) null;
      this.SnapUsed = SnapMode.None;
      this.SnappedToEntity = 0U;
      this.InputMethod = InputMethod.TEXT_BOX_INPUT;
      this.UpdateDisplay();
      this.OnValueChanged(new ValueChangedEventArgs(InputMethod.TEXT_BOX_INPUT));
      // The text box is emptied after the event, and TextNeedsParsing is set to false so the
      // cleared text is not parsed again. InputMethod then ends as None to mark that no input is
      // active.
      this.m_TextBox.Clear();
      this.TextNeedsParsing = false;
      this.InputMethod = InputMethod.None;
    }

    /// <summary>
    /// Convenience overload that records the input as text box input with no view.
    /// </summary>
    public void SetCoordinate(
      Point3D point,
      IProject inputProject,
      ICoordinateSystemDefinition csd)
    {
      this.SetCoordinate(point, inputProject, InputMethod.TEXT_BOX_INPUT, csd, (IViewSupportsCursor) null);
    }

    public void SetCoordinate(
      Point3D point,
      IProject inputProject,
      InputMethod inputMethod,
      ICoordinateSystemDefinition csd,
      IViewSupportsCursor view = null)
    {
      this.InputMethod = inputMethod;
      this.ClickLocation = Point3D.Undefined;
      this.ClickWindow = view;
      this.SnapUsed = SnapMode.None;
      double[] numArray = new double[3]{ point.X, point.Y, point.Z };
      // A point whose X, Y and Z are all NaN counts as no point: the values and the result
      // coordinate system are cleared, and only ValueChanged is raised. A point such as (NaN, 1,
      // NaN) is not treated this way and is processed normally.
      if (double.IsNaN(numArray[0]) && double.IsNaN(numArray[1]) && double.IsNaN(numArray[2]))
      {
        this.m_CoordinateEditData.CoordValues.Clear();
        this.m_CoordinateEditData.ResultCoordinateSystem = (ICoordinateSystemDefinition) null;
        this.UpdateDisplay();
        this.OnValueChanged(new ValueChangedEventArgs(inputMethod));
        return;
      }
      // With no definition passed in, the one the controller resolves for the input project is
      // used.
      if (csd == null)
        csd = ((ICoordinateEditControlInternal) this).GetCoordinateSystemDefinition(inputProject);
      // The view's UCS-to-world matrix is used as the bearing transform only when projection-plane
      // input is on and a view was given; otherwise null is passed.
      Matrix4D bearingTransform = this.ProjectionPlaneTransform_Input && view != null ? view.UCSToWorld : (Matrix4D) null;
      this.m_CoordinateEditData.ProcessResults(numArray, csd, inputProject, bearingTransform, this.TransformationHasProjectedProperties(inputProject, bearingTransform, inputMethod));
      this.m_CoordinateEditData.ShowAlternativeText = false;
      this.m_CoordinateEditData.InvalidText = string.Empty;
      this.m_CoordinateEditData.StatusMessage = string.Empty;
      this.UpdateDisplay();
      this.OnValueChanged(new ValueChangedEventArgs(inputMethod));
      // PointSelected is raised after ValueChanged and carries the coordinate rebuilt from the
      // processed edit data for the input project.
      this.OnPointSelected(this.m_CoordinateEditData.GetCoordinate(inputProject));
    }

    /// <summary>
    /// Reads the first configured coordinate type; with no types configured it returns NaN.
    /// </summary>
    public double GetCoordinateValue()
    {
      if (this.CoordinateType.Length != 0)
        return this.GetCoordinateValue(this.CoordinateType[0]);
      return double.NaN;
    }

    public double GetCoordinateValue(CoordinateType CoordType)
    {
      // NoCoordinateType is resolved from the project's coordinate order: NorthEast gives
      // Northing_X, any other order gives Easting_Y. Without a project it stays NoCoordinateType.
      if (CoordType == Brimeto.Vce.Interfaces.Units.CoordinateType.NoCoordinateType && this.InputProject != null)
        CoordType = this.InputProject.Units.Coordinate.CoordinateOrder == CoordinateOrder.NorthEast ? Brimeto.Vce.Interfaces.Units.CoordinateType.Northing_X : Brimeto.Vce.Interfaces.Units.CoordinateType.Easting_Y;
      CoordinateType coordinateType1 = Brimeto.Vce.Interfaces.Units.CoordinateType.NoCoordinateType;
      // Each type is paired with its alternate name as a fallback key. For example, a request for
      // Easting_Y whose value was stored under Easting first returns NaN and then finds the value
      // under Easting.
      if (CoordType == Brimeto.Vce.Interfaces.Units.CoordinateType.Northing_X)
        coordinateType1 = Brimeto.Vce.Interfaces.Units.CoordinateType.Northing;
      else if (CoordType == Brimeto.Vce.Interfaces.Units.CoordinateType.Northing)
        coordinateType1 = Brimeto.Vce.Interfaces.Units.CoordinateType.Northing_X;
      else if (CoordType == Brimeto.Vce.Interfaces.Units.CoordinateType.Easting_Y)
        coordinateType1 = Brimeto.Vce.Interfaces.Units.CoordinateType.Easting;
      else if (CoordType == Brimeto.Vce.Interfaces.Units.CoordinateType.Easting)
        coordinateType1 = Brimeto.Vce.Interfaces.Units.CoordinateType.Easting_Y;
      double coordinateValue = this.m_CoordinateEditData.GetCoordinateValue(CoordType);
      return !double.IsNaN(coordinateValue) ? coordinateValue : this.m_CoordinateEditData.GetCoordinateValue(coordinateType1);
    }

    /// <summary>
    /// Same as the point overload, but the click window is always null, and the transform comes
    /// from LockedUCS instead of a view.
    /// </summary>
    protected void SetCoordinate(
      ICoordinate coordinate,
      IProject inputProject,
      InputMethod inputMethod,
      ICoordinateSystemDefinition csd)
    {
      this.InputMethod = inputMethod;
      this.ClickLocation = Point3D.Undefined;
      this.ClickWindow = (IViewSupportsCursor) null;
      this.SnapUsed = SnapMode.None;
      if (coordinate != null)
      {
        if (csd == null)
          csd = ((ICoordinateEditControlInternal) this).GetCoordinateSystemDefinition(inputProject);
        // When projection-plane input is off or no UCS is locked, the coordinate is processed
        // without a transform, and LockedUCS, which may be null, is stored as the result UCS.
        // Otherwise LockedUCS is passed as the bearing transform.
        if (!this.ProjectionPlaneTransform_Input || this.LockedUCS == (Matrix4D) null)
        {
          this.m_CoordinateEditData.ProcessResults(coordinate, csd, inputProject, (Matrix4D) null, this.TransformationHasProjectedProperties(inputProject, (Matrix4D) null, inputMethod));
          this.m_CoordinateEditData.ResultUCS = this.LockedUCS;
        }
        else
          this.m_CoordinateEditData.ProcessResults(coordinate, csd, inputProject, this.LockedUCS, this.TransformationHasProjectedProperties(inputProject, this.LockedUCS, inputMethod));
        this.m_CoordinateEditData.ShowAlternativeText = false;
        this.m_CoordinateEditData.InvalidText = string.Empty;
        this.m_CoordinateEditData.StatusMessage = string.Empty;
        this.UpdateDisplay();
        this.OnValueChanged(new ValueChangedEventArgs(this.InputMethod));
        this.OnPointSelected(this.m_CoordinateEditData.GetCoordinate(inputProject));
      }
      else
      {
        // A null coordinate only clears the values and reports text box input, whatever
        // inputMethod was given. It leaves the status and invalid text as they were and raises no
        // PointSelected.
        this.m_CoordinateEditData.CoordValues.Clear();
        this.UpdateDisplay();
        this.OnValueChanged(new ValueChangedEventArgs(InputMethod.TEXT_BOX_INPUT));
      }
    }

    public void SetCoordinateValues(double[] Values, CoordinateType[] CoordTypes)
    {
      // The configured types are replaced by the validated ones before any value is stored. Values
      // are paired with types by index, up to the shorter array: three values with two valid types
      // store only the first two values.
      this.m_CoordinateEditData.CoordinateType = this.GetValidCoordinateTypes(CoordTypes);
      this.m_CoordinateEditData.CoordValues.Clear();
      int length = Values.Length <= this.m_CoordinateEditData.CoordinateType.Length ? Values.Length : this.m_CoordinateEditData.CoordinateType.Length;
      for (int index = 0; index < length; ++index)
      {
        this.m_CoordinateEditData.CoordValues.Add((object) this.m_CoordinateEditData.CoordinateType[index], (object) Values[index]);
        this.m_CoordinateEditData.ShowAlternativeText = false;
        this.m_CoordinateEditData.InvalidText = string.Empty;
        this.m_CoordinateEditData.StatusMessage = string.Empty;
      }
      // When nothing was stored, no events fire, although the types were already replaced and the
      // old values cleared.
      if (length > 0)
      {
        this.InputMethod = InputMethod.TEXT_BOX_INPUT;
        this.UpdateDisplay();
        this.OnValueChanged(new ValueChangedEventArgs(InputMethod.TEXT_BOX_INPUT));
        this.OnPointSelected(this.Coordinate);
      }
    }

    /// <summary>
    /// Replaces both the type list and the values with a single entry. Unlike SetCoordinateValues,
    /// it raises no PointSelected.
    /// </summary>
    public void SetCoordinateValue(double Value, CoordinateType CoordType)
    {
      this.m_CoordinateEditData.CoordinateType = this.GetValidCoordinateTypes(new CoordinateType[1]{ CoordType });
      this.m_CoordinateEditData.CoordValues.Clear();
      if (this.m_CoordinateEditData.CoordinateType.Length != 0)
      {
        this.m_CoordinateEditData.CoordValues.Add((object) this.m_CoordinateEditData.CoordinateType[0], (object) Value);
        this.m_CoordinateEditData.ShowAlternativeText = false;
        this.m_CoordinateEditData.InvalidText = string.Empty;
        this.m_CoordinateEditData.StatusMessage = string.Empty;
        this.InputMethod = InputMethod.TEXT_BOX_INPUT;
        this.UpdateDisplay();
        this.OnValueChanged(new ValueChangedEventArgs(InputMethod.TEXT_BOX_INPUT));
      }
    }

    public void SetCoordinateValue(double val)
    {
      // Uses the first currently configured type; an empty type array makes this index throw.
      CoordinateType type = this.CoordinateType[0];
      this.m_CoordinateEditData.CoordValues.Clear();
      // NoCoordinateType is resolved from the project's coordinate order, as in
      // GetCoordinateValue; if it cannot be resolved, the values stay cleared and no event fires.
      if (type == Brimeto.Vce.Interfaces.Units.CoordinateType.NoCoordinateType && this.InputProject != null)
        type = this.InputProject.Units.Coordinate.CoordinateOrder == CoordinateOrder.NorthEast ? Brimeto.Vce.Interfaces.Units.CoordinateType.Northing_X : Brimeto.Vce.Interfaces.Units.CoordinateType.Easting_Y;
      if (type != Brimeto.Vce.Interfaces.Units.CoordinateType.NoCoordinateType)
      {
        if (this.m_CoordinateEditData.CoordValues.Contains((object) type))
          this.m_CoordinateEditData.CoordValues.Remove((object) type);
        this.m_CoordinateEditData.CoordValues.Add((object) type, (object) val);
        this.m_CoordinateEditData.ShowAlternativeText = false;
        this.m_CoordinateEditData.InvalidText = string.Empty;
        this.m_CoordinateEditData.StatusMessage = string.Empty;
        this.InputMethod = InputMethod.TEXT_BOX_INPUT;
        this.UpdateDisplay();
        this.OnValueChanged(new ValueChangedEventArgs(InputMethod.TEXT_BOX_INPUT));
      }
    }

    /// <summary>
    /// Unlike the Set methods, this keeps the other stored values and the configured type list, and
    /// replaces only the entry for this type.
    /// </summary>
    public void AddCoordinateValue(double Value, CoordinateType CoordType)
    {
      CoordinateType[] coordinateTypes = this.GetValidCoordinateTypes(new CoordinateType[1]{ CoordType });
      // The code expects GetValidCoordinateTypes to return at least one element; a type it reports
      // as NoCoordinateType is ignored without any event.
      if (coordinateTypes[0] == Brimeto.Vce.Interfaces.Units.CoordinateType.NoCoordinateType)
        return;
      if (this.m_CoordinateEditData.CoordValues.Contains((object) coordinateTypes[0]))
        this.m_CoordinateEditData.CoordValues.Remove((object) coordinateTypes[0]);
      this.m_CoordinateEditData.CoordValues.Add((object) coordinateTypes[0], (object) Value);
      this.m_CoordinateEditData.ShowAlternativeText = false;
      this.m_CoordinateEditData.InvalidText = string.Empty;
      this.m_CoordinateEditData.StatusMessage = string.Empty;
      this.InputMethod = InputMethod.TEXT_BOX_INPUT;
      this.UpdateDisplay();
      this.OnValueChanged(new ValueChangedEventArgs(InputMethod.TEXT_BOX_INPUT));
    }

    /// <summary>
    /// Synchronizing first lets pending text be parsed, so that parse problems reach StatusMessage.
    /// Any non-empty status message makes the result false, even when IsValid is true.
    /// </summary>
    public bool Valid()
    {
      this.SynchronizeTextBox();
      return this.m_CoordinateEditData.StatusMessage.Length <= 0 && this.IsValid;
    }
  }
}
