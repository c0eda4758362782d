/*
 * Code-behind for the overhead line extraction panel, which handles focus, input resets and visual
 * states. When the start, end or next-point coordinate editors become enabled, any coordinate the
 * rule set does not define is cleared. The "continue with" radio choice decides whether the
 * next-point editor is shown, and it clears that editor. Focus changes are queued on the
 * dispatcher rather than applied at once. Other handlers set brushes and border thickness to match
 * expansion, enabled and focus state.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Brimeto.Vce.UI.Wpf;
using Brimeto.Vce.ViewModel.Interfaces;
using Brimeto.Vce.ViewModel.FeatureExtraction.LineExtraction;
using Brimeto.Vce.Scanning;
using Brimeto.Vce.UI.ScanningCommands.Properties;
using Brimeto.Vce.UI.ScanningCommands.DataExtraction;
using Brimeto.Vce.Scanning.FeatureExtraction.LineExtraction;
using System.Windows.Media.Effects;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.Configuration;
using Brimeto.Vce.UI.Dialogs;
using System.Windows.Threading;
using Brimeto.Vce.UI.Controls.Adapters;
using Brimeto.Vce.UI.Controls.Wpf;
using Brimeto.Vce.Data.SDE.PointManager;
using System.Drawing;
using CoordinateEdit = Brimeto.Vce.UI.Controls.Wpf.CoordinateEdit;

namespace Brimeto.Vce.UI.ScanningCommands.Views
{
    /// <summary>
    /// Interaction logic for ExtractOverheadLinesUserControl.xaml
    /// </summary>
    public partial class ExtractOverheadLinesUserControl : UserControl, IRuleSetUserControl
    {
        #region Constructors

        public ExtractOverheadLinesUserControl()
        {
            InitializeComponent();
            StartPicker.IsEnabledChanged += new DependencyPropertyChangedEventHandler(ResetCoord);
            EndPicker.IsEnabledChanged += new DependencyPropertyChangedEventHandler(ResetCoord);
            LinesPicker.TextBoxAdapter.OnDeleteKeyDownAction += new Func<bool>(LinesPicker_BoxDelete);
            MidQANextPoint.IsEnabledChanged += MidQANextPoint_IsEnabledChanged;
            // SetFocus only queues the focus request, so the start picker gets focus after
            // construction has finished.
            FocusFirst();
        }

        #endregion

        #region Commands

        public void FocusFirst()
        {
            SetFocus(this.StartPicker);
        }
        #endregion

        #region Methods        


        /// <summary>
        /// The sender and event arguments are never read, so the handler can also be called
        /// directly with null.
        /// </summary>
        public void ContinueWith_Change(Object sender, RoutedEventArgs e)
        {
            Visibility Mid_Visibility = Visibility.Collapsed;
            // Changing the choice always drops any next point entered before.
            MidQANextPoint.Clear();

            if ( SelectNextPoint.IsChecked == true)
            {
                SetFocus(MidQANextPoint);
                Mid_Visibility = Visibility.Visible;
            }
            else // default to ContinueStraight
            {
                // If neither option is checked, focus stays where it is and the next-point editor
                // stays collapsed.
                if (ContinueStraight.IsChecked == true)
                    SetFocus(ContinueStraight);
            }
            MidQANextPoint.Visibility = Mid_Visibility;
        }

        public void SetFocus(Control control)
        {
            // Through BeginInvoke, the focus call runs later on the UI thread, after the current
            // layout or event work.
            this.Dispatcher.BeginInvoke(new Action(() => { control.Focus(); }), null);
        }
        #endregion

        // Control resetting point input when coordinates are invalid
        public void ResetCoord(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Only CoordinateEdit senders are handled, and any other sender is ignored.
            CoordinateEdit edit = sender as CoordinateEdit;

            if (edit != null)
            {
                // The check runs only when the editor becomes enabled, so a disabled editor keeps
                // its value.
                if (edit.IsEnabled == true)
                {
                    if (ExtractLineViewModel.RuleSet.IsPointDefined(edit.Coordinate) == false)
                        edit.Clear();
                }
            }
        }

        private void LineSettings_SizeChanged(object sender, System.Windows.SizeChangedEventArgs e)
        {
            var exp = (Expander)sender;
            // The expander is transparent while open and Gainsboro while closed. It is updated on
            // SizeChanged, which fires as expanding or collapsing resizes it.
            var brush = exp.IsExpanded
                ? System.Drawing.Color.Transparent
                : System.Drawing.Color.Gainsboro;
            // Only the R, G and B channels of the System.Drawing color are copied into the WPF
            // color.
            exp.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(brush.R, brush.G, brush.B));
        }

        private void ExtractionStoppedGroup_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (((GroupBox)sender).IsEnabled == true)
            {
                var lightGray = new SolidColorBrush(System.Windows.Media.Color.FromRgb(0xf1, 0xf1, 0xf1));
                // When enabled, both radio buttons get the #F1F1F1 foreground. When disabled, they
                // get Gainsboro (220, 220, 220).
                ContinueStraight.Foreground = SelectNextPoint.Foreground = lightGray;
            }
            else
            {
                var grayBrush = System.Drawing.Color.Gainsboro;
                var brush = new SolidColorBrush(System.Windows.Media.Color.FromRgb(grayBrush.R, grayBrush.G, grayBrush.B));
                ContinueStraight.Foreground = SelectNextPoint.Foreground = brush;
            }
        }


        private void LinesPicker_TextBox_LostFocus(object sender, RoutedEventArgs e)
        {
            // The border is zero while the text box is unfocused and one while it has focus.
            LinesPickerText.BorderThickness = new Thickness(0);
        }

        private void LinesPicker_TextBox_GetFocus(object sender, RoutedEventArgs e)
        {
            LinesPickerText.BorderThickness = new Thickness(1);
        }

        private void LinesPicker_BoxGetFocus(object sender, RoutedEventArgs e)
        {
            // The focus request is queued, but the border is set at once.
            SetFocus(LinesPicker);
            LinesPicker_TextBox_GetFocus(sender, e);
        }

        public void ClearUserInput()
        {
        }

        #region Event Handlers

        private void MidQANextPoint_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Clears a coordinate the rule set does not define, then reapplies visibility, focus
            // and clearing from the current radio choice.
            ResetCoord(sender, e);
            ContinueWith_Change(sender, null);
        }

        #endregion
    }
}
