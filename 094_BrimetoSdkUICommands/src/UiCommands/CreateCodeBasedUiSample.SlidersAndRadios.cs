/*
 * Builds the sample's slider, radio and toggle sections from factory delegates that an
 * ICommandControlsService invokes, and wires the created controls' callbacks to each other.
 * Controls reach each other through locals captured by the factory lambdas or through fields of
 * the class. Each reference is set only once its creation callback has run, so every handler that
 * uses it depends on that order. The department cell binding returns a check that appends an empty
 * Demo to SourceListEdit when its row is last. The check handlers copy toggle state into an
 * expander, a label and a status warning.
 */
using System;
using System.Reactive.Linq;

using DynamicData;

using Brimeto.Sdk.Interfaces.Client;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.UI;
using Brimeto.Vce.Interfaces.UI.Commands;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.imp.UI.Commands;

namespace Brimeto.Sdk.UI.Commands.UiCommands
{
    /// <summary>
    /// The CreateCodeBasedUiSample command.
    /// </summary>
    public partial class CreateCodeBasedUiSample :
        IUiCommand
    {
        /// <summary>
        ///     Creates a slider and a numeric edit control that keep each other's value.
        /// </summary>
        /// <returns>The factories of the two controls.</returns>
        private Func<ICommandControlsService, IUIElementAdapter>[] CreateSliderControls()
        {
            // Both locals are captured by the two factories and assigned only when each control's
            // creation callback runs, so both factories must be invoked before either control's
            // value changes.
            ISliderControlAdapter slider = null;
            INumericEditControl numericEditControl = null;

            return new Func<ICommandControlsService, IUIElementAdapter>[]
            {
                id5 => id5.CreateSliderControl(0, 6, 4, sliderControl =>
                {
                    slider = sliderControl;
                    slider.MarginConfig = CuiMarginConfig.Narrow;
                    // Pushes each slider value into the numeric edit; this dereferences
                    // numericEditControl, which is set only by the second factory's callback.
                    sliderControl.OnValueChangedAction += value => { numericEditControl.Value = value; };
                }),

                id5 => id5.CreateCustomControl<INumericEditControl>(numericControl =>
                {
                    numericEditControl = numericControl.Control;
                    // NaN values are filtered out so they never reach the slider, and the slider
                    // takes the control's current Value rather than anything carried by the
                    // notification.
                    numericEditControl.ValueChangedObservable().
                        Where(changed => !double.IsNaN(numericEditControl.Value)).
                        Subscribe(valueChanged => { slider.Value = numericEditControl.Value; });
                })
            };
        }

        /// <summary>
        ///     Creates the radio buttons and the controls that they enable or disable.
        /// </summary>
        /// <returns>The factories of the radio button grid and of the control grid.</returns>
        private Func<ICommandControlsService, IUIElementAdapter>[] CreateRadioControls()
        {
            // Filled by the first grid's radio callbacks and read by the second grid's control
            // callbacks, so the first grid must be built before the second.
            IRadioButtonAdapter radio1 = null;
            IRadioButtonAdapter radio2 = null;
            IRadioButtonAdapter radio3 = null;
            IRadioButtonAdapter radio4 = null;

            return new Func<ICommandControlsService, IUIElementAdapter>[]
            {
                id => id.CreateUniformGrid(1, CuiFlowDirection.RowFirstLeftToRight, CuiHorizontalAlignment.Center, new Func<ICommandControlsService, IUIElementAdapter>[]{
                    id4 => id4.CreateRadioButton("Default", "False", id5 => radio1 = id5),
                    id4 => id4.CreateRadioButton("Checked3", "True", id5 => radio2 = id5),
                    id4 => id4.CreateRadioButton("Checked6", "False", id5 => radio3 = id5),
                    id4 => id4.CreateRadioButton("Checked7", "True", id5 => radio4 = id5),
                }),

                id => id.CreateUniformGrid(2, CuiFlowDirection.RowFirstLeftToRight, CuiHorizontalAlignment.Stretch, new Func<ICommandControlsService, IUIElementAdapter>[]{
                    id4 => id4.CreateLabeledControl("Enabled by radio1.True", id5 => id5.CreateCustomControl<IDistanceEditControl>(control =>
                                            {
                                                // Every radio sets the state of every control, so
                                                // checking any one radio fixes all three; here
                                                // radio1 and radio2 enable this distance edit, and
                                                // radio3 and radio4 disable it.
                                                radio1.OnCheckedAction += () => (control as IUIElementAdapter).IsEnabled = true;
                                                radio2.OnCheckedAction += () => (control as IUIElementAdapter).IsEnabled = true;
                                                radio3.OnCheckedAction += () => (control as IUIElementAdapter).IsEnabled = false;
                                                radio4.OnCheckedAction += () => (control as IUIElementAdapter).IsEnabled = false;
                                            })),
                    id4 => id4.CreateLabeledControl("Enabled by radio4.True/True,radio2.False", id5 => id5.CreateCustomControl<IDistanceEditControl>(control =>
                                            {
                                                // This distance edit is enabled by radio1 and radio4
                                                // and disabled by radio2 and radio3. For example,
                                                // checking radio3 disables both distance edits and
                                                // leaves only the vertical angle edit enabled.
                                                radio1.OnCheckedAction += () => (control as IUIElementAdapter).IsEnabled = true;
                                                radio2.OnCheckedAction += () => (control as IUIElementAdapter).IsEnabled = false;
                                                radio3.OnCheckedAction += () => (control as IUIElementAdapter).IsEnabled = false;
                                                radio4.OnCheckedAction += () => (control as IUIElementAdapter).IsEnabled = true;
                                            })),
                    id4 => id4.CreateLabeledControl("Common", id5 => id5.CreateCustomControl<IVerticalAngleEditControl>(control =>
                                            {
                                                // The angle edit is disabled only by radio1 and
                                                // enabled by the other three.
                                                radio1.OnCheckedAction += () => (control as IUIElementAdapter).IsEnabled = false;
                                                radio2.OnCheckedAction += () => (control as IUIElementAdapter).IsEnabled = true;
                                                radio3.OnCheckedAction += () => (control as IUIElementAdapter).IsEnabled = true;
                                                radio4.OnCheckedAction += () => (control as IUIElementAdapter).IsEnabled = true;
                                            }))
                })
            };
        }

        /// <summary>
        ///     Binds the department cell of a row.
        /// </summary>
        /// <param name="item">The text box of the cell.</param>
        /// <param name="data">The row data.</param>
        /// <returns>A check that adds an empty row when the row is the last one, and tells whether it did.</returns>
        private Func<bool> BindDepartmentCell(ITextBoxAdapter item, Demo data)
        {
            // Assignment replaces any earlier text handler on the box, and each edit writes
            // straight into the row's Department.
            item.TextChangedAction = tb => { data.Department = tb.Text; };

            return () =>
            {
                // Example: with three rows, only the row at index 2 passes, the list grows to four
                // and the check returns true; a later call for that same row returns false because
                // it is no longer last.
                if (SourceListEdit.Items.IndexOf(data) == SourceListEdit.Count - 1)
                {
                    SourceListEdit.Add(new Demo());
                    return true;
                }

                return false;
            };
        }

        /// <summary>
        ///     Passes the selected entity to the station control as its station provider.
        /// </summary>
        /// <param name="selectControl">The entity selection control.</param>
        private void OnSelectEntityControlCreated(IUICustomControl<ISelectEntityControl> selectControl)
        {
            selectControl.Control.ValueChangedObservable().Subscribe(valueChanged =>
            {
                // The as cast yields null when the selected entity is not an IStationComputation,
                // and that null becomes the provider; focus then moves to the station control on
                // each change.
                stationControl.Control.StationProvider = selectControl.Control.Entity as IStationComputation;
                (stationControl as IFocusable).Focus();
            });
        }

        private void OnCheckBoxChecked(ICheckBoxAdapter adapter)
        {
            // The same delegate handles both events, so the expander follows IsChecked; a null
            // state reads as false and collapses it.
            Action updateExpander = () => this.expander.IsExpanded = adapter.IsChecked.GetValueOrDefault();
            adapter.OnCheckedAction += updateExpander;
            adapter.OnUncheckedAction += updateExpander;
        }

        private void OnCheckBlockChecked(IToggleButtonAdapter adapter)
        {
            // Checking relabels the toggle's text block content and sets a warning on the control
            // field, which requires Content to be an ITextBlockAdapter.
            adapter.OnCheckedAction += () =>
            {
                (adapter.Content as ITextBlockAdapter).Text = "Checked";
                (control.Control as ICustomControl).StatusWarningMessage = "Blocked";
            };
            // Unchecking restores the label and replaces the warning message with an empty string.
            adapter.OnUncheckedAction += () =>
            {
                (adapter.Content as ITextBlockAdapter).Text = "Unchecked";
                (control.Control as ICustomControl).StatusWarningMessage = "";
            };
        }
    }
}
