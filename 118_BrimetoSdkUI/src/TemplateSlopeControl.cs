using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.Units;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// This class derives from IUIElementAdapter and creates a control which allows custom combobox positioned at bottom
    /// with custom VerticalAngle Edit Control allowing custom units near the slope.
    /// </summary>
    public class TemplateSlopeControl : IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter, IFocusable, IAllowTextBoxInput
    {
        IUIElementAdapter control;
        IVerticalAngleEditControl vertical_angle_edit_control;
        IComboBoxAdapter combo_box;
        private IUICustomControl<IVerticalAngleEditControl> custom_vertical_angle_edit_control;

        private System.Collections.Generic.Dictionary<string, VerticalAngleType> dictionary;

        /// <summary>
        /// Initializes a new instance of the <see cref="TemplateSlopeControl"/> class.
        /// </summary>
        /// <param name="service">The service to create the control.</param>
        public TemplateSlopeControl(ICommandControlsService service)
        {
            dictionary = new Dictionary<string, VerticalAngleType>
            {
                { "percent", VerticalAngleType.PercentGradeRise },
                { "decimal slope", VerticalAngleType.RiseOverSlope }
            };
            control = service.CreateDockLayout(true,
                        (CuiDock.Bottom, CreateCombobox),
                        (CuiDock.Center, CreateVerticalAngleEditControl));
        }

        /// <summary>
        /// Returns the control Adapter of VerticalAngleEditControl interface instance.
        /// </summary>
        public IVerticalAngleEditControl VerticalAngleEditControl => vertical_angle_edit_control;

        /// <summary>
        /// Returns the control Adapter of combo box interface instance.
        /// </summary>
        public IComboBoxAdapter ComboBox => combo_box;

        /// <summary>
        /// Function to set and return the display unit of combo box.
        /// Display unit of the edit control gets processed inside this function.
        /// </summary>
        public VerticalAngleType DisplayUnit
        {
            set
            {
                vertical_angle_edit_control.DisplayUnit = value;
                combo_box.SelectedItem = dictionary.Where(x => x.Value == value).Select(x => x.Key).FirstOrDefault();
            }

            get
            {
                return vertical_angle_edit_control.DisplayUnit;
            }
        }

        /// <summary>
        /// Function to call SetAngle method of VerticalAngleEditControl.
        /// </summary>
        /// <param name="angle">The angle in radian to set.</param>
        /// <param name="inputProject">Project with settings.</param>
        public void SetAngle(double angle, IProject inputProject)
        {
            vertical_angle_edit_control.SetAngle(angle, inputProject);
        }

        /// <summary>
        /// Gets the slope in radian.
        /// </summary>
        public double Slope => vertical_angle_edit_control.Angle;

        #region IUIElementAdapter

        /// <summary>
        /// Gets or sets the <see cref="CuiMarginConfig"/>.
        /// </summary>
        public CuiMarginConfig MarginConfig { get => control.MarginConfig; set => control.MarginConfig = value; }

        /// <summary>
        /// Gets or sets the loaded action delegate.
        /// </summary>
        public Action LoadedAction { get => control.LoadedAction; set => control.LoadedAction = value; }

        /// <summary>
        /// Gets or sets the unloaded action delegate.
        /// </summary>
        public Action UnloadedAction { get => control.UnloadedAction; set => control.UnloadedAction = value; }

        /// <summary>
        /// Gets or sets the mouse down action delegate.
        /// </summary>
        public Action<CuiModifierKeys> OnMouseDownAction { get => control.OnMouseDownAction; set => control.OnMouseDownAction = value; }

        /// <summary>
        /// Gets or sets the mouse enter action delegate.
        /// </summary>
        public Action OnMouseEnterAction { get => control.OnMouseEnterAction; set => control.OnMouseEnterAction = value; }

        /// <summary>
        /// Gets or sets the mouse leave action delegate.
        /// </summary>
        public Action OnMouseLeaveAction { get => control.OnMouseLeaveAction; set => control.OnMouseLeaveAction = value; }

        /// <summary>
        /// Gets or sets the mouse click action delegate.
        /// </summary>
        public Action<CuiModifierKeys> OnMouseClickAction { get => control.OnMouseClickAction; set => control.OnMouseClickAction = value; }

        /// <summary>
        /// Gets or sets the mouse double click action delegate.
        /// </summary>
        public Action<CuiModifierKeys> OnMouseDoubleClickAction { get => control.OnMouseDoubleClickAction; set => control.OnMouseDoubleClickAction = value; }

        /// <summary>
        /// Gets or sets the mouse move action delegate.
        /// </summary>
        public Action<Point> OnMouseMoveAction { get => control.OnMouseMoveAction; set => control.OnMouseMoveAction = value; }

        /// <summary>
        /// Gets or sets the minimum width.
        /// </summary>
        public double MinWidth { get => control.MinWidth; set => control.MinWidth = value; }

        /// <summary>
        /// Gets or sets the minimum height.
        /// </summary>
        public double MinHeight { get => control.MinHeight; set => control.MinHeight = value; }

        /// <summary>
        /// Gets or sets the drag data delegate.
        /// </summary>
        public Func<ValueTuple<string, object, CuiDragDropEffects>> GetDragDataFunc { get => control.GetDragDataFunc; set => control.GetDragDataFunc = value; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get => control.Name; set => control.Name = value; }

        /// <summary>
        /// Gets or sets the tag.
        /// </summary>
        public object Tag { get => control.Tag; set => control.Tag = value; }

        /// <summary>
        /// Gets or sets the <see cref="CuiVisibility"/>.
        /// </summary>
        public CuiVisibility Visibility { get => control.Visibility; set => control.Visibility = value; }

        /// <summary>
        /// Gets or sets the <see cref="CuiHeight"/>.
        /// </summary>
        public CuiHeight Height { get => control.Height; set => control.Height = value; }

        /// <summary>
        /// Gets or sets the <see cref="CuiWidth"/>.
        /// </summary>
        public CuiWidth Width { get => control.Width; set => control.Width = value; }

        /// <summary>
        /// Gets or sets a value indicating whether the control is enabled.
        /// </summary>
        public bool IsEnabled { get => control.IsEnabled; set => control.IsEnabled = value; }

        /// <summary>
        /// Gets or sets IsVisibleChange action delegate.
        /// </summary>
        public Action<IUIElementAdapter> OnIsVisibleChangedAction { get => control.OnIsVisibleChangedAction; set => control.OnIsVisibleChangedAction = value; }

        /// <summary>
        /// Gets or sets the context menu delegate.
        /// </summary>
        public Func<MenuItemController> ContextMenuFunc { get => control.ContextMenuFunc; set => control.ContextMenuFunc = value; }

        /// <summary>
        /// Gets or sets the tool tip delegate.
        /// </summary>
        public Func<ICommandControlsService, IUIElementAdapter> ToolTipFunc { get => control.ToolTipFunc; set => control.ToolTipFunc = value; }

        /// <summary>
        /// Gets or sets the size change action delegate.
        /// </summary>
        public Action<ValueTuple<double, double>> OnSizeChangedAction { get => control.OnSizeChangedAction; set => control.OnSizeChangedAction = value; }

        #endregion IUIElementAdapter

        #region IFocusable

        /// <summary>
        /// Attempts to focus the custom UI control.  Returns false if focus could not be achieved.
        /// </summary>
        /// <returns>True if focus was set.</returns>
        public bool Focus()
        {
            return custom_vertical_angle_edit_control.Focus();
        }

        /// <summary>
        /// False if the UI control has not received focus, true if it has received focus.
        /// </summary>
        public bool Focused => custom_vertical_angle_edit_control.Focused;

        /// <summary>
        /// Fires when the UI control has focus obtained.
        /// </summary>
        public Action OnGotFocusAction { get => custom_vertical_angle_edit_control.OnGotFocusAction; set => custom_vertical_angle_edit_control.OnGotFocusAction = value; }

        /// <summary>
        /// Fires when the UI control has lost focus.
        /// </summary>
        public Action OnLostFocusAction { get => custom_vertical_angle_edit_control.OnLostFocusAction; set => custom_vertical_angle_edit_control.OnLostFocusAction = value; }

        #endregion IFocusable

        #region IAllowTextBoxInput

        /// <summary>
        /// False if value is not obtained. True if demands user input.
        /// </summary>
        public bool TextNeedsParsing { get => vertical_angle_edit_control.TextNeedsParsing; set => vertical_angle_edit_control.TextNeedsParsing = value; }

        /// <summary>
        /// False if read-only.
        /// </summary>
        public bool ReadOnly { get => vertical_angle_edit_control.ReadOnly; set => vertical_angle_edit_control.ReadOnly = value; }

        /// <summary>
        /// Synchronizes components if more than one.
        /// </summary>
        public void SynchronizeTextBox()
        {
            vertical_angle_edit_control.SynchronizeTextBox();
        }

        /// <summary>
        /// Pressing Enter key resets the value to the input value.
        /// </summary>
        public bool AllowEnterAsInputKey { get => vertical_angle_edit_control.AllowEnterAsInputKey; set => vertical_angle_edit_control.AllowEnterAsInputKey = value; }

        /// <summary>
        /// Gets or sets the client area.
        /// Enables custom parsing string format to be implemented for the input.
        /// Setting it while active overrides the input and updates the field.
        /// </summary>
        public string ClientAreaText { get => vertical_angle_edit_control.ClientAreaText; set => vertical_angle_edit_control.ClientAreaText = value; }

        /// <summary>
        /// Selects all the client area in textbox.
        /// </summary>
        public void SelectAll()
        {
            vertical_angle_edit_control.SelectAll();
        }

        #endregion IAllowTextBoxInput

        #region Private Methods

        private IUIElementAdapter CreateCombobox(ICommandControlsService controlsService)
        {
            return controlsService.CreateComboBox(comboBox =>
            {
                combo_box = comboBox;

                combo_box.Height = CuiHeight.Default;
                combo_box.MarginConfig = CuiMarginConfig.AllSmall;

                foreach (var pair in dictionary.Keys)
                {
                    combo_box.Items.Add(pair);
                }
                combo_box.ComboBoxDropDownClosedAction += new Action(() => DisplayUnit = dictionary[combo_box.SelectedItem.ToString()]);

                combo_box.SelectedIndex = 0;
            });
        }

        private IUIElementAdapter CreateVerticalAngleEditControl(ICommandControlsService controlsService)
        {
            return controlsService.CreateCustomControl<IVerticalAngleEditControl>(customControl =>
            {
                custom_vertical_angle_edit_control = customControl;
                vertical_angle_edit_control = customControl.Control;
                vertical_angle_edit_control.ShowControlIcon(false);
                
                vertical_angle_edit_control.DisplayUnit = dictionary[combo_box.SelectedItem.ToString()];
                
            });
        }
        #endregion Private Methods
    }
}
