/*
 * Code-behind for a WPF rule-set control that collects start and end slice points, pattern nodes
 * and reference-point options. Both slice pickers feed one handler, which clears every pattern
 * node once both coordinates are defined. Visibility and enabled-state handlers move keyboard
 * focus to the relevant picker through deferred dispatcher calls and uncheck radio buttons that
 * become disabled. Other handlers recolor expanders and option text, and ClearUserInput resets
 * both slice pickers and all pattern nodes.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using Brimeto.Vce.UI.Controls.Wpf;
using Brimeto.Vce.UI.ScanningCommands.DataExtraction;
using Brimeto.Vce.ViewModel.Interfaces;
using Color = System.Drawing.Color;

namespace Brimeto.Vce.UI.ScanningCommands.Views
{
    /// <inheritdoc cref="IRuleSetUserControl"/>
    public partial class ExtractCurbAndGutterControl : IRuleSetUserControl
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public ExtractCurbAndGutterControl()
        {
            InitializeComponent();

            // The lambdas discard the event arguments and call the handler with its defaults, so
            // both pickers share one check.
            SlicePickerStart.PointSelected += (_, _) => OnSelectedPointChanged();
            SlicePickerEnd.PointSelected += (_, _) => OnSelectedPointChanged();
            // FocusFirst goes through SetFocus, so focus is queued on the dispatcher rather than
            // applied during construction.
            FocusFirst();
        }

        ///<inheritdoc cref="IRuleSetUserControl"/>  
        public void FocusFirst()
        {
            SetFocus(SlicePickerStart);
        }

        ///<inheritdoc cref="IRuleSetUserControl"/>   
        public void Dispose()
        {
        }

        /// <summary>
        /// Focus a control
        /// </summary>
        ///<param name="control">The control that needs to focus</param>
        public void SetFocus(Control control)
        {
            // A control that is not yet visible or loaded cannot take focus, so the request waits
            // until the dispatcher reaches Input priority, after pending layout and visibility
            // changes.
            Dispatcher.BeginInvoke(() => { control.Focus(); }, DispatcherPriority.Input);
        }

        /// <summary>
        /// Execute when SelectedPointChanged
        /// </summary>
        ///<param name="sender">Who sends the event message</param>
        ///<param name="args">The content of event message</param>
        private void OnSelectedPointChanged(object? sender = null, Geometry.Point3D args = default)
        {
            // Once both the start and end points are defined, the pattern nodes are cleared so they are picked again
            if (!SlicePickerStart.Coordinate.IsUndefined && !SlicePickerEnd.Coordinate.IsUndefined) ClearPatternNodes();
        }

        private void PassPointPickerText_GotFocus(object sender, RoutedEventArgs e)
        {
            // Focus landing on the text element is passed on to the picker itself.
            SetFocus(PassPointPicker);
        }

        private void PassPointPickerText_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The visibility tested is that of the text element, not the sender's new value.
            if ((Visibility) PassPointPickerText.Visibility == Visibility.Visible) SetFocus(PassPointPicker);
        }


        private void PassPointPicker_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // This tests PassPointPickerText's visibility rather than the picker's own.
            if ((Visibility) PassPointPickerText.Visibility == Visibility.Visible) SetFocus(PassPointPicker);
            
            // The shared handler acts only when the sender is a RadioButton; for any other sender
            // it does nothing.
            RadioButton_OnIsEnabledChanged(sender, e);

        }

        private void ManualPointPicker_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Always clear coordinate when checked (the visibility of ManualPointPicker binding with Radio button selection)
            ManualPointPicker.Clear();
            // The handler runs on every visibility change, so the clear and the focus request also
            // happen when the picker is hidden.
            SetFocus(ManualPointPicker);
        }

        private void EditPointPicker_Click(object sender, RoutedEventArgs e)
        {
            SetFocus(EditPointPicker);
        }

        private void EditPointPicker_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The comparison with true is needed because IsChecked is a nullable bool.
            if (RadioEdit.IsChecked == true) SetFocus(EditPointPicker);
            RadioButton_OnIsEnabledChanged(sender, e);
            
        }

        /// <summary>
        /// Clear current wizard input when entering the rule set 
        /// </summary>
        public void ClearUserInput()
        {
            SlicePickerStart.Clear();
            SlicePickerEnd.Clear();
            ClearPatternNodes();
        }

        private void ClearPatternNodes()
        {
            // The recursive search finds CoordinateEdit controls at any depth under PatternNodes,
            // not just direct children.
            foreach (var point3DUserControl in FindVisualChildren<CoordinateEdit>(PatternNodes)) point3DUserControl.Clear();
        }

        private static IEnumerable<T> FindVisualChildren<T>(DependencyObject root) where T : DependencyObject
        {
            // A null root yields an empty sequence.
            if (root == null) yield break;

            // The traversal is depth-first: each child is yielded before its own descendants, and
            // the child count is read again on each pass.
            for (var index = 0; index < VisualTreeHelper.GetChildrenCount(root); index++)
            {
                var current = VisualTreeHelper.GetChild(root, index);
                if (current is T t) yield return t;

                foreach (var childOfChild in FindVisualChildren<T>(current))
                {
                    yield return childOfChild;
                }
            }
        }

        private void ReferenceNode_OnChecked(object sender, RoutedEventArgs e)
        {
            SetFocus(ManualPointPicker);
        }

        private void ReferenceNode_OnLostFocus(object sender, RoutedEventArgs e)
        {
            // Leaving the reference node unchecks the edit option.
            RadioEdit.IsChecked = false;
        }

        private void LineSettings_OnSizeChanged(object sender, SizeChangedEventArgs e)
        {
            var expander = (Expander) sender;

            // Expanding or collapsing changes the expander's size, so this handler re-evaluates
            // the state: gray when collapsed.
            Color background = expander.IsExpanded ? Color.Transparent : Color.Gainsboro;

            // Only the RGB channels are copied and FromRgb makes the brush opaque. Transparent's
            // channels are 255, 255, 255, so an expanded expander gets an opaque white background.
            expander.Background = new SolidColorBrush(System.Windows.Media.Color.FromRgb(background.R, background.G, background.B));
        }

        private void MidQAGroup_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Gray brush for the disabled state and black for the enabled one; new brushes are
            // built on each call.
            Color textBackground = Color.Gainsboro;
            SolidColorBrush disableText = new SolidColorBrush(System.Windows.Media.Color.FromRgb(textBackground.R, textBackground.G, textBackground.B));
            SolidColorBrush enableText = new SolidColorBrush(System.Windows.Media.Color.FromRgb(000, 000, 000));


            // Both branches recolor the same five elements, so a new option added to the group
            // needs adding to each.
            if (((GroupBox) sender).IsEnabled)
            {
                ConfidenceText.Foreground = enableText;
                RadioEdit.Foreground = enableText;
                RadioAuto.Foreground = enableText;
                RadioManual.Foreground = enableText;
                RadioPoints.Foreground = enableText;
            }
            else
            {
                ConfidenceText.Foreground = disableText;
                RadioEdit.Foreground = disableText;
                RadioAuto.Foreground = disableText;
                RadioManual.Foreground = disableText;
                RadioPoints.Foreground = disableText;
            }
        }

        private void RadioButton_OnIsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // A radio button that becomes disabled is unchecked, so a disabled option cannot stay
            // selected.
            if (sender is RadioButton radioButton && !radioButton.IsEnabled) radioButton.IsChecked = false;
        }
    }
}
