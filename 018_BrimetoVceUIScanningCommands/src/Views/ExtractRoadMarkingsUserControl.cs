/*
 * Provides the WPF view for extracting road markings, with ExtractRoadMarkingsViewModel expected
 * as its DataContext. A hosted WinForms FeatureCodesEdit in FormsHost pushes its trimmed text and
 * its feature code observation into that view model whenever either changes. Changing LineType
 * selects which group of point inputs is visible, clears the inputs, sets the snap button caption
 * and moves focus, with focus always deferred through the dispatcher. The interval slider and the
 * IntermediateInterval edit copy values to each other, and the edit falls back to 0.20 when empty
 * or when the slider sits at its minimum.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Brimeto.Vce.UI.Client;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.Feature;
using Brimeto.Vce.UI.Controls.Wpf;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.ViewModel.FeatureExtraction.LineExtraction;
using Brimeto.Vce.ViewModel.Interfaces;

namespace Brimeto.Vce.UI.ScanningCommands.Views
{
    /// <summary>
    /// Interaction logic for ExtractRoadMarkingsUserControl.xaml
    /// </summary>
    public partial class ExtractRoadMarkingsUserControl : UserControl, IRuleSetUserControl, Brimeto.Vce.ViewModel.Interfaces.IExtractRoadMarkingsView
    {
        public Brimeto.Vce.UI.Controls.Feature.FeatureCodesEdit m_FeatureCodeControl;

        public ExtractRoadMarkingsUserControl()
        {
            InitializeComponent();
            // Returns at once while LineType has no selection, so at construction it may do
            // nothing.
            FocusFirst();
            ((FeatureCodesEdit)this.FormsHost.Child).FeatureCodeDataChanged += FeatureCodeEdit_FeatureCodeDataChanged;
            ((FeatureCodesEdit)this.FormsHost.Child).TextChanged += FeatureCodeEdit_TextChanged;
            // Requires a current project at construction; the editor's data and observation are
            // both built from it.
            Brimeto.Vce.Core.Components.Project coreProject = UIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            ((FeatureCodesEdit)this.FormsHost.Child).Data = new Brimeto.Sdk.UI.FeatureCodeEditData(new Brimeto.Vce.Features.FeatureCoding.FeatureCodeObservation(coreProject), coreProject);
            ((FeatureCodesEdit)(FormsHost.Child)).MinimumSize = new System.Drawing.Size(1, 80);
        }

        public Brimeto.Sdk.UI.IFeatureCodesEditControl FeatureCodeEditor
        {
            get
            {
                // The cast throws InvalidCastException if the hosted child is some other control.
                return (FeatureCodesEdit)FormsHost.Child;
            }
        }

        /// <summary>
        /// The as-cast yields null for any other picker type, and the call then throws
        /// NullReferenceException.
        /// </summary>
        public void UpdateStyleList()
        {
            (LineStyle.LineStylePickerControl as Brimeto.Sdk.UI.LineStylePickerController).UpdateStyleList();
        }

        public void UpdateStopButton()
        {
            // A nested message loop pumps the dispatcher until the ApplicationIdle callback below
            // runs, so every queued item of higher priority, such as layout and render of the stop
            // button, is processed before this method returns.
            var frame = new System.Windows.Threading.DispatcherFrame();
            // We are hoping to add this callback to the bottom of the queue after all other waiting asynchronous calls.
            // Eventually we will call the callback and the pushed frame will be set to Continue=false
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.ApplicationIdle,
            new DispatcherOperationCallback(delegate (object f)
            {
                frame.Continue = false;
                return null;
            }), null);

            // Will continue after DispatcherFrame.Continue is false.
            Dispatcher.PushFrame(frame);
            // A second, synchronous flush: Invoke blocks until the button's dispatcher reaches
            // ApplicationIdle priority.
            StopButton.Dispatcher.Invoke(DispatcherPriority.ApplicationIdle, new Action(() => { }));
        }

        /// <summary>
        /// A null DataContext makes this assignment throw NullReferenceException; a DataContext of
        /// another type throws InvalidCastException.
        /// </summary>
        void FeatureCodeEdit_TextChanged(object sender, EventArgs e)
        {
            ((ExtractRoadMarkingsViewModel)this.DataContext).FeatureCode = ((FeatureCodesEdit)this.FormsHost.Child).Text.Trim();
        }

        /// <summary>
        /// The observation is read from the editor's Data rather than from the event arguments.
        /// </summary>
        void FeatureCodeEdit_FeatureCodeDataChanged(object sender, Brimeto.Sdk.UI.FeatureCodeChangedEventArgs e)
        {
            ((ExtractRoadMarkingsViewModel)this.DataContext).FeatureObservation =
                ((Brimeto.Sdk.UI.FeatureCodeEditData)((FeatureCodesEdit)this.FormsHost.Child).Data).Fco;
        }

        /// <summary>
        /// Solid and NextPoint share the SolidPoint1 input; any other line type clears the inputs
        /// but sets no focus.
        /// </summary>
        public void FocusFirst()
        {
            if (LineType.SelectedValue == null) return;

            ClearUserInput();

            // Put focus into first input box
            if (((ExtractRoadMarkingsViewModel.SupportedLineTypes)this.LineType.SelectedValue) == ExtractRoadMarkingsViewModel.SupportedLineTypes.Solid
                || ((ExtractRoadMarkingsViewModel.SupportedLineTypes)this.LineType.SelectedValue) == ExtractRoadMarkingsViewModel.SupportedLineTypes.NextPoint)
            {
                SetFocus(SolidPoint1);
            }
            else
            {
                if (((ExtractRoadMarkingsViewModel.SupportedLineTypes)this.LineType.SelectedValue) == ExtractRoadMarkingsViewModel.SupportedLineTypes.Dashed)
                    SetFocus(DashedPoint1);
            }
        }

        public void ClearUserInput()
        {
            // Clear the values on all the required fields.
            SolidPoint1.Clear();

            DashedPoint1.Clear();
            DashedPoint2.Clear();
        }

        /// <summary>
        /// Focus is queued at Background priority, so it runs after pending layout; a control that
        /// has just been made visible can then accept focus, which a collapsed control cannot.
        /// </summary>
        public void SetFocus(System.Windows.Controls.Control control)
        {
            Dispatcher.BeginInvoke(new Action(() =>
            {
                control.Focus();
            }),
            System.Windows.Threading.DispatcherPriority.Background);
        }


        void LineSettings_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // Runs on size change because expanding or collapsing resizes the expander; collapsed
            // shows Gainsboro.
            System.Windows.Controls.Expander expander = (System.Windows.Controls.Expander)sender;
            System.Drawing.Color c = (expander.IsExpanded) ? System.Drawing.Color.Transparent : System.Drawing.Color.Gainsboro;
            expander.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromRgb(c.R, c.G, c.B));
        }



        void SelectNextPoint_GotFocus(object sender, RoutedEventArgs e)
        {
            // Focus is forwarded from the button to the picker.
            SetFocus(NextPointPicker);
        }



        void SelectNextPoint_VisibilityChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (this.NextPointText.Visibility == System.Windows.Visibility.Visible) SetFocus(NextPointPicker);
        }



        void LineType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // update the user interface
            SetDashedVisibility(GetVisibility(new ExtractRoadMarkingsViewModel.SupportedLineTypes[] { ExtractRoadMarkingsViewModel.SupportedLineTypes.Dashed }));
            // FocusFirst runs before the solid inputs are made visible; this works only because
            // its focus call is deferred until after both visibility updates.
            FocusFirst();
            SetSolidVisibility(GetVisibility(new ExtractRoadMarkingsViewModel.SupportedLineTypes[] { ExtractRoadMarkingsViewModel.SupportedLineTypes.Solid, ExtractRoadMarkingsViewModel.SupportedLineTypes.NextPoint }));

            // update the snap button caption
            ShowTextBoxIf((ExtractRoadMarkingsViewModel.SupportedLineTypes)this.LineType.SelectedValue);
        }

        Visibility GetVisibility(ExtractRoadMarkingsViewModel.SupportedLineTypes[] ruleSetIDs)
        {
            // Unboxing a null SelectedValue to the enum throws NullReferenceException. Example:
            // with Dashed selected and {Solid, NextPoint} passed, Contains is false and Collapsed
            // is returned.
            bool show = ruleSetIDs.Contains((ExtractRoadMarkingsViewModel.SupportedLineTypes)this.LineType.SelectedValue);
            return (show) ? Visibility.Visible : Visibility.Collapsed;
        }

        void SetDashedVisibility(Visibility v)
        {
            this.DashedLabel1.Visibility = v;
            this.DashedLabel2.Visibility = v;
            this.DashedPoint1.Visibility = v;
            this.DashedPoint2.Visibility = v;
        }

        void SetSolidVisibility(Visibility v)
        {
            this.SolidLabel1.Visibility = v;
            this.SolidLabel2.Visibility = v;
            this.SolidPoint1.Visibility = v;
            this.BufferLabel.Visibility = v;
            this.GuidlineBufferEdit.Visibility = v;
            this.SolidLengthSlider.Visibility = v;
            this.SolidLengthEdit.Visibility = v;
            this.buffer.Visibility = v;
        }

        void ShowTextBoxIf(ExtractRoadMarkingsViewModel.SupportedLineTypes type)
        {
            // Only Dashed gets the dash-center caption; every other type snaps to the line center.
            if (type == ExtractRoadMarkingsViewModel.SupportedLineTypes.Dashed)
            {
                this.SnapToCenterButton.Content = StringTable.ExtractLineCmd_SnapToDashCenter;
            }
            else
            {
                this.SnapToCenterButton.Content = StringTable.ExtractLineCmd_SnapToLineCenter;
            }
        }

        #region UI States

        void IntermediateInterval_ValueChanged(object sender, Brimeto.Sdk.UI.ValueChangedEventArgs e)
        {
            // if control has no value, use default
            if (double.IsNaN(IntermediateInterval.Distance))
            {
                IntermediateInterval.Distance = 0.20;
            }

            // keep the slider in step with the entered value
            interval.Value = IntermediateInterval.Distance;

            // if the slider is at its minimum, fall back to the default
            if (interval.Value <= interval.Minimum && IntermediateInterval.Distance != 0.20)
            {
                IntermediateInterval.Distance = 0.20;
            }
        }

        void interval_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            IntermediateInterval.Distance = interval.Value;
        }

        /// <summary>
        /// The caption comes from the current IsChecked state rather than from which event fired,
        /// so the handler gives the right text for either state.
        /// </summary>
        void CreatePointsCheck_Unchecked(object sender, RoutedEventArgs e)
        {
            if (CreatePointsCheck.IsChecked == true)
            {
                CreateButton.Content = StringTable.ExtractLineCmd_CreateLineAndPoints;
            }
            else
            {
                CreateButton.Content = StringTable.ExtractLineCmd_CreateLine;
            }
        }


        #endregion
    }
}
