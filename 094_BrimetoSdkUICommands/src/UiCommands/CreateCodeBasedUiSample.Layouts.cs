/*
 * Builds code-defined UI trees through ICommandControlsService and forwards the IUiCommand
 * metadata members to vg. Each Create method takes the service and returns an IUIElementAdapter.
 * Container builders (stack layouts, a grid, a uniform grid, a data grid) receive arrays of child
 * builders, either method groups or inline lambdas, so the layouts compose by handing the service
 * functions rather than finished controls. Some builders also capture created adapters in locals
 * or fields, or subscribe OnValueChange to value-change observables.
 */
using System;
using System.Reactive.Linq;
using Brimeto.Sdk.Construction;
using Brimeto.Sdk.Coordinates;
using Brimeto.Sdk.Interfaces;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Units;
using Brimeto.Sdk.UI;
using DynamicData;
using Brimeto.Sdk.Utilities;
using Brimeto.Sdk.Alignment;
using Brimeto.Sdk.Features;
using Brimeto.Sdk.ForeignCad;
using Brimeto.Sdk.MobileMapping;
using Brimeto.Sdk.RawData;

namespace Brimeto.Sdk.UI.Commands.UiCommands
{
    public partial class CreateCodeBasedUiSample : IUiCommand
    {
        private IUIElementAdapter CreateDatagridUi(ICommandControlsService service)
        {
            // Each column tuple gives a length value, its unit type, a caption string and a
            // factory that builds the cell control from the row's DataForGrid and the service.
            // Here the factories ignore the row data. The first and third columns both request 4 ×
            // StarConstant.Value in Star units, so they carry equal weight, while the middle
            // column uses SizeToHeader. vr and the UI scheduler from uv.SchedulerProvider are
            // passed with the columns, and the last callback sets HeaderVisible to true.
            var dataGridView = service.CreateDataGridViewWithSourceList(new (double, CuiDataGridLengthUnitType, string,
                Func<DataForGrid, ICommandControlsService, IUIElementAdapter>)[]
                {
                    (4 * CuiDataGridLength.StarConstant.Value, CuiDataGridLengthUnitType.Star, "the name is here",
                        (data, service) =>
                            service.CreateTextBox(textBox => { })),
                    (CuiDataGridLength.StarConstant.Value, CuiDataGridLengthUnitType.SizeToHeader, "the custom stuff",
                        (data, service) =>
                        {
                            return service.CreateCustomControl<INumericEditControl>(ne => { });
                        }),
                    (4 * CuiDataGridLength.StarConstant.Value, CuiDataGridLengthUnitType.Star, "I SIMPLY WANT I GIVE UP",
                        ((dataForGrid, service) => CreateSliderControl(service)))
                }, vr, uv.SchedulerProvider.UiScheduler,
                dataGridViewAdapter => { dataGridViewAdapter.HeaderVisible = true; });
            return dataGridView;
        }
        /// <summary>
        /// Stacks every listed builder vertically in one layout. The inline lambdas wrap a single
        /// control in CreateLabeledControl with a caption, and the method groups supply whole
        /// sub-layouts such as the data grid, slider and uniform grid.
        /// </summary>
        private IUIElementAdapter CreatePrimaryLayout(ICommandControlsService service)
        {
            //in a stack layout for example we can have a custom control
            return service.CreateStackLayout(CuiOrientation.Vertical, new Func<ICommandControlsService, IUIElementAdapter>[]
            {
                CreateDatagridUi,
                CreateSliderControl,
                s=>s.CreateLabeledControl("the text box:", c => c.CreateTextBoxWithStatusMessage()),
                s=>s.CreateLabeledControl("this is the distance control", c => c.CreateCustomControl<IDistanceEditControl>()),
                CreateClockUi,
                CreateUniformGridUi,
                CreateColorPickerUi,
                CreateCoordinateDisplayUi,
                CreateCoordinateSelectionControlUi,
                s=>s.CreateLabeledControl("a name please", c => c.CreateCustomControl<INameEditControl>()),
                CreateDateControlUi,
                s => s.CreateLabeledControl("this is a nice combo box", c => c.CreateComboBox()),
                s=>s.CreateLabeledControl("this is a picker", c => c.CreateCustomControl<IEntityPickerFromListControl>()),
                CreateDirectorySelectionUi,
                CreateHorizAlignmentEditCtrl
            });
        }

        /// <summary>
        /// The first definition array holds two Star entries of weight 1 each, so those two tracks
        /// share space equally. The second holds six Auto entries. In every placement the first
        /// index runs 0–5 and the second 0–1, matching those counts, so each pair puts a caption
        /// text block at index 0 beside its control builder at index 1.
        /// </summary>
        private IUIElementAdapter CreateGridLayoutUi(ICommandControlsService service)
        {
            //cool wpf uims can be created just like this
            var gridAdapter = service.CreateGrid(new (int, CuiGridDistanceUnit)[]
                {
                    new(1, CuiGridDistanceUnit.Star),new(1, CuiGridDistanceUnit.Star)
                },
                new (int, CuiGridDistanceUnit)[]
                {
                    new(1, CuiGridDistanceUnit.Auto), new(1, CuiGridDistanceUnit.Auto), new(1, CuiGridDistanceUnit.Auto),
                    new(1, CuiGridDistanceUnit.Auto), new(1, CuiGridDistanceUnit.Auto), new(1, CuiGridDistanceUnit.Auto)
                },
                new (int, int, Func<ICommandControlsService, IUIElementAdapter>)[]
                {
                    (0, 0, s => s.CreateTextBlock("this must be bigger")), (0, 1, CreateLayersPickerUi),
                    (1, 0, s => s.CreateTextBlock("numeric control value")), (1, 1, CreateNumericEditUi),
                    (2, 0, s => s.CreateTextBlock("slider current value")), (2, 1, CreateStationSliderUi),
                    (3, 0, s => s.CreateTextBlock("passkey control value")), (3, 1, CreatePasskeyUi),
                    (4, 0, s => s.CreateTextBlock("moniker control value")), (4, 1, CreateMonikerPickerUi),
                    (5, 0, s => s.CreateTextBlock("custom control value")), (5, 1, CreateCustomControlUi)
                });

            // Attaches OnValueChange to vj's control after the grid has been created; the
            // subscription returned by Subscribe is not stored.
            vj.Control.ValueChangedObservable().Subscribe(OnValueChange);
            return gridAdapter;
        }

        /// <summary>
        /// Builds two custom controls in a vertical stack and subscribes OnValueChange inside the
        /// numeric control's configuration callback rather than afterwards.
        /// </summary>
        private IUIElementAdapter CreateInnerPrimaryLayout(ICommandControlsService service)
        {
            // These locals are assigned from inside the builder lambdas, so they only hold
            // adapters once the service has invoked those builders; until then they stay null.
            IUICustomControl<INumericEditControl> numericEditControl = null;
            IUICustomControl<IStationEditControl> slider = null;

            return service.CreateStackLayout(CuiOrientation.Vertical, new Func<ICommandControlsService, IUIElementAdapter>[]
            {
                s => numericEditControl = s.CreateCustomControl<INumericEditControl>(o =>
                {
                    // we can do it here too
                    o.Control.ValueChangedObservable().Subscribe(OnValueChange);
                }),
                s => slider = s.CreateCustomControl<IStationEditControl>(o =>
                {
                    // The station control is configured in its callback with an upper bound of 500
                    // and 100 intermediate positions.
                    o.Control.MaximumValue = 500;
                    o.Control.NumberOfIntermediatePositions = 100;
                })
            });
        }

        private IUIElementAdapter CreateUniformGridUi(ICommandControlsService service)
        {
            // Places the three item builders in one uniform grid, flowing left to right and
            // centred horizontally, with 1 passed as the grid's first argument.
            return service.CreateUniformGrid(1, CuiFlowDirection.LeftToRight, CuiHorizontalAlignment.Center,
                new Func<ICommandControlsService, IUIElementAdapter>[]
                {
                    CreateFirstUniformGridItem, CreateSecondUniformGridItem, CreateThirdUniformGridItem
                });
        }

        private IUIElementAdapter CreateStackLayoutUi(ICommandControlsService service)
        {
            // The assignment expression both stores the new stack layout in vs and returns it to
            // the caller.
            return vs = service.CreateStackLayout(CuiOrientation.Vertical, new Func<ICommandControlsService, IUIElementAdapter>[]
            {
                CreateFirstStackItem, CreateSecondStackItem, CreateThirdStackItem, CreateFourthStackItem
            });
        }

        private IUIElementAdapter CreateRadioButtonsUi(ICommandControlsService service)
        {
            // The radio adapters are captured by the lambdas below: the first builder assigns them
            // in the order radio3, radio2, radio1, radio4, and the text-box callbacks in the
            // second builder read them later. If a text-box callback ran before the first builder,
            // its ParentRadioButtonsGroup would be set to null.
            IRadioButtonsAdapter radio1 = null;
            IRadioButtonsAdapter radio2 = null;
            IRadioButtonsAdapter radio3 = null;
            IRadioButtonsAdapter radio4 = null;
            return service.CreateStackLayout(CuiOrientation.Vertical, new Func<ICommandControlsService, IUIElementAdapter>[]
            {
                s => s.AddAndGetElement(r => radio3 = r.CreateRadioButtons()).AddElement(r => radio2 = r.CreateRadioButtons()).AddElement(r => radio1 = r.CreateRadioButtons()).
                    AddElement(r => radio4 = r.CreateRadioButtons()),
                s => s.AddButton(b => { b.IsExpander = true;}).
                    AddTextBox(entry => { entry.InputPrompt = "This is the first radio"; }, t => { t.ParentRadioButtonsGroup = radio1; }).
                    AddTextBox(entry => { entry.InputPrompt = "This is the Second radio"; }, t => { t.ParentRadioButtonsGroup = radio2; }).
                    AddTextBox(entry => { entry.InputPrompt = "This is the THIRD radio"; }, t => { t.ParentRadioButtonsGroup = radio3; }).
                    AddTextBox(entry => { entry.InputPrompt = "This is the FOURTH radio"; }, t => { t.ParentRadioButtonsGroup = radio4; })
            });
        }

        /// <summary>
        /// Every IUiCommand member from here to the end delegates directly to vg; Key,
        /// ShortCaption, ToolTipTitle, ToolTipText and DescriptionOnMenu expose only getters, and
        /// the rest also write through to vg.
        /// </summary>
        public string Key
        {
            get { return vg.Key; }
        }

        public string Caption
        {
            get { return vg.Caption; }
            set { vg.Caption = value; }
        }

        /// <summary>
        /// Handlers are added to and removed from vg's CaptionChanged event, so this class keeps no
        /// handler list of its own and removal must pass the same delegate that was added.
        /// </summary>
        public event EventHandler CaptionChanged
        {
            add { vg.CaptionChanged += value; }
            remove { vg.CaptionChanged -= value; }
        }

        public string Category
        {
            get { return vg.Category; }
            set { vg.Category = value; }
        }

        public string CommandName
        {
            get { return vg.CommandName; }
            set { vg.CommandName = value; }
        }

        public bool Hidden
        {
            get { return vg.Hidden; }
            set { vg.Hidden = value; }
        }

        public string HelpTopic
        {
            get { return vg.HelpTopic; }
            set { vg.HelpTopic = value; }
        }

        public ICommandTool[] InternalTools
        {
            get { return vg.InternalTools; }
            set { vg.InternalTools = value; }
        }

        public string ImageName
        {
            get { return vg.ImageName; }
            set { vg.ImageName = value; }
        }

        /// <summary>
        /// Like CaptionChanged, subscriptions go straight to vg's ImageNameChanged event, so
        /// raising it depends entirely on vg.
        /// </summary>
        public event EventHandler ImageNameChanged
        {
            add { vg.ImageNameChanged += value; }
            remove { vg.ImageNameChanged -= value; }
        }

        public string ShortCaption
        {
            get { return vg.ShortCaption; }
        }

        public string ToolTipTitle
        {
            get { return vg.ToolTipTitle; }
        }

        public string ToolTipText
        {
            get { return vg.ToolTipText; }
        }

        public string DescriptionOnMenu
        {
            get { return vg.DescriptionOnMenu; }
        }
    }
}
