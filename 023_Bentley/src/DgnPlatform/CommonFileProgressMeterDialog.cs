/*
 * A modal-style WPF window that shows the current task, file path, model name and overall progress
 * of a load or save, with two counter-rotating pinwheels and a stack of bars as graphics. State is
 * read through a native ProgressState pointer that two dispatcher timers poll on the UI thread: a
 * 0.25 s timer hands off to a boolean overload of OnTaskDataUpdateTimerTick, and a 66 ms timer
 * turns the pinwheels. Both timers run only while the window is visible. Closing is refused until
 * HideAndShutDownWindow sets the close flag, hides the window and shuts down the window's
 * dispatcher.
 */
using Bentley.DgnPlatform;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Threading;
using System.Windows.Interop;

namespace Bentley.DgnPlatform
{
    /// <summary>
    /// Dialog that displays progress when loading or saving a DGN file
    /// </summary>
    /// <remarks>
    /// native class embeds ProgressState by value and gives child a reference to it.  Must do analagous thing in CLR for thread safety
    /// </remarks>
    internal sealed partial class CommonFileProgressMeterDialog : Window
    {
        /// <summary>
        /// Points at state owned outside this object and is dereferenced on every indicator tick,
        /// so it must stay valid for as long as the timers can fire.
        /// </summary>
        private unsafe ProgressState*         m_progressState;
        /// <summary>
        /// Checked by OnClosing; only HideAndShutDownWindow sets it, so any other close attempt is
        /// cancelled.
        /// </summary>
        private bool                          m_allowClose;
        private DispatcherTimer               m_taskDataUpdateTimer;
        private uint                          m_lastTaskDataUpdate;
        private uint                          m_progressIndicatorUpdateCount;
        private DispatcherTimer               m_taskIndicatorUpdateTimer;
        /// <summary>
        /// Holds the progress value read on the previous indicator tick, so the next tick can tell
        /// whether progress went backwards.
        /// </summary>
        private uint                          m_lastTaskIndicatorUpdate;
        /// <summary>
        /// Counts the ticks on which the pinwheels advanced; multiplied by 6 it gives the rotation
        /// angle in degrees.
        /// </summary>
        private uint                          m_taskIndicatorUpdateCount;
        private TextBlock                     m_taskNameValueField;
        private TextBlock                     m_filePathValueField;
        /// <summary>
        /// Starts collapsed and shares a grid cell with m_filePathValueField, so it offers a second
        /// layout for the path: the left part stretches and trims while the right part keeps its
        /// full width.
        /// </summary>
        private BGrid                         m_splitFilePathValueField;
        /// <summary>
        /// Held as a field so that the star-sized middle column, which holds all value fields,
        /// stays reachable after construction.
        /// </summary>
        private ColumnDefinition              m_fileNameColumnDefinition;
        private TextBlock                     m_lhsFilePathValueField;
        private TextBlock                     m_rhsFilePathValueField;
        private TextBlock                     m_modelNameValueField;
        private TextBlock                     m_overallProgressField;
        private Canvas                        m_taskIndicatorInnerCanvas;
        private Canvas                        m_taskIndicatorOuterCanvas;
        private List<Path>                    m_progressIndicators;

        /// <summary>
        /// Builds one pinwheel wedge from WPF path markup with a black outline; Geometry.Parse
        /// throws if the markup string is malformed.
        /// </summary>
        private static UIElement CreateTaskIndicatorShape (string geometryInstructions, Brush fillBrush)
        {
            Path path = new Path ();

            path.Data = Geometry.Parse (geometryInstructions);
            path.Fill = fillBrush;
            path.Stroke = System.Windows.Media.Brushes.Black;

            return path;
        }

        /// <summary>
        /// Builds one progress bar as a filled rectangle with a 1-pixel dark gray outline, snapped
        /// to device pixels so its edges render sharp.
        /// </summary>
        private static Path CreateProgressIndicatorShape (Rect bounds, Brush fillBrush)
        {
            Path path = new Path ();

            path.Data                           = new RectangleGeometry (bounds);
            path.Fill                           = fillBrush;
            path.SnapsToDevicePixels            = true;
            path.Stroke                         = System.Windows.Media.Brushes.DarkGray;
            path.StrokeThickness                = 1.0;

            return path;
        }

        /// <param name="progressState">
        /// The progress state.
        /// </param>
        public unsafe CommonFileProgressMeterDialog (ProgressState* progressState)
        {
            // Only the pointer is stored; every later read sees the live values behind it.
            m_progressState = progressState;
            m_allowClose = false;
            m_lastTaskDataUpdate = 0;
            m_progressIndicatorUpdateCount = 0;
            m_lastTaskIndicatorUpdate = 0;
            m_taskIndicatorUpdateCount = 0;
            m_progressIndicators = new List<Path> ();

            // Uses the system window colour so the dialog follows the current theme.
            Background                              = System.Windows.SystemColors.WindowBrush;

            int cyFrame = NativeMethods.GetSystemMetrics (33);
            int cyCaption = NativeMethods.GetSystemMetrics (4);

            // The window height is 150 units of content plus one caption and a frame on top and
            // bottom, going by the variable names; for example, a caption of 23 and a frame of 4
            // give 150 + 23 + 8 = 181.
            Height                                  = 150 + (cyCaption + (2 * cyFrame));
            // The visibility handler turns both timers on and off, so polling stops while the
            // window is hidden.
            IsVisibleChanged                        += OnIsVisibleChanged;

            ResizeMode                              = ResizeMode.NoResize;
            SnapsToDevicePixels                     = true;

            int cxFrame = NativeMethods.GetSystemMetrics (32);

            Width = 500;
            // A frame is added for the left edge and another for the right edge, leaving 500 units
            // of content width.
            Width += 2 * cxFrame;

            TimeSpan ultimateRefreshRate = TimeSpan.FromSeconds (0.25);
            // The timer is bound to this window's Dispatcher, so its ticks run on the UI thread
            // and may touch the controls directly.
            m_taskDataUpdateTimer = new DispatcherTimer (ultimateRefreshRate, DispatcherPriority.Normal, OnTaskDataUpdateTimerTick, Dispatcher);

            TimeSpan taskIndicatorUpdateRate = TimeSpan.FromMilliseconds (66);
            // At 66 ms per tick and 6 degrees per advance, the pinwheels turn about 90 degrees a
            // second, a full turn in 60 ticks, or about 4 seconds.
            m_taskIndicatorUpdateTimer = new DispatcherTimer (taskIndicatorUpdateRate, DispatcherPriority.Normal, OnTaskIndicatorUpdateTimerTick, Dispatcher);

            // labels, fields, text
            TextBlock currentTaskLabel      = new TextBlock ();
            currentTaskLabel.FontWeight     = FontWeights.Bold;
            // Labels align right so their text ends against the value column.
            currentTaskLabel.HorizontalAlignment = HorizontalAlignment.Right;
            currentTaskLabel.Margin         = new Thickness (8, 8, 2, 1);
            currentTaskLabel.Text           = DgnDisplayUIStrings.ItemLabel_Progress_CurrentTask;
            currentTaskLabel.VerticalAlignment = VerticalAlignment.Center;

            m_taskNameValueField            = new TextBlock ();
            m_taskNameValueField.Margin     = new Thickness (2, 8, 4, 1);
            // Task names trim at word boundaries, while the path and model fields below trim by
            // character.
            m_taskNameValueField.TextTrimming = TextTrimming.WordEllipsis;
            m_taskNameValueField.VerticalAlignment = VerticalAlignment.Center;

            TextBlock filePathLabel         = new TextBlock ();
            filePathLabel.FontWeight        = FontWeights.Bold;
            filePathLabel.HorizontalAlignment = HorizontalAlignment.Right;
            filePathLabel.Margin            = new Thickness (8, 1, 2, 1);
            filePathLabel.Text              = DgnDisplayUIStrings.ItemLabel_Progress_File;
            filePathLabel.VerticalAlignment = VerticalAlignment.Center;

            m_filePathValueField            = new TextBlock ();
            m_filePathValueField.Margin     = new Thickness (2, 1, 4, 1);
            m_filePathValueField.TextTrimming = TextTrimming.CharacterEllipsis;
            m_filePathValueField.VerticalAlignment = VerticalAlignment.Center;

            m_lhsFilePathValueField         = new TextBlock ();

            // Both halves of the split path use zero margin because the enclosing split grid
            // already carries the field margin.
            m_lhsFilePathValueField.Margin  = new Thickness (0);
            m_lhsFilePathValueField.TextTrimming = TextTrimming.CharacterEllipsis;
            m_rhsFilePathValueField         = new TextBlock ();
            m_rhsFilePathValueField.Margin  = new Thickness (0);
            m_rhsFilePathValueField.TextTrimming = TextTrimming.CharacterEllipsis;

            m_splitFilePathValueField       = new BGrid ();
            m_splitFilePathValueField.Margin = new Thickness (2, 1, 4, 1);
            m_splitFilePathValueField.Visibility = Visibility.Collapsed;
            m_splitFilePathValueField.AddRowDefinition (GridLength.Auto);
            // Column 0 is star-sized and takes whatever width remains, so the left half of the
            // path is the part that gets trimmed.
            m_splitFilePathValueField.AddColumnDefinition (new GridLength (1.0, GridUnitType.Star));

            // Column 1 is auto-sized, so the right half keeps its natural width.
            m_splitFilePathValueField.AddColumnDefinition (GridLength.Auto);
            m_splitFilePathValueField.AddChild (m_lhsFilePathValueField, 0, 0);
            m_splitFilePathValueField.AddChild (m_rhsFilePathValueField, 1, 0);

            TextBlock modelNameLabel        = new TextBlock ();
            modelNameLabel.FontWeight       = FontWeights.Bold;
            modelNameLabel.HorizontalAlignment = HorizontalAlignment.Right;
            modelNameLabel.Margin           = new Thickness (8, 1, 2, 4);
            modelNameLabel.Text             = DgnDisplayUIStrings.ItemLabel_Progress_Model;
            modelNameLabel.VerticalAlignment = VerticalAlignment.Center;

            m_modelNameValueField           = new TextBlock ();
            m_modelNameValueField.Margin    = new Thickness (2, 1, 4, 4);
            m_modelNameValueField.TextTrimming = TextTrimming.CharacterEllipsis;
            m_modelNameValueField.VerticalAlignment = VerticalAlignment.Center;

            TextBlock overallProgressLabel  = new TextBlock ();
            overallProgressLabel.FontWeight = FontWeights.Bold;
            overallProgressLabel.HorizontalAlignment = HorizontalAlignment.Right;
            overallProgressLabel.Margin     = new Thickness (8, 4, 2, 4);
            overallProgressLabel.Text       = DgnDisplayUIStrings.ItemLabel_Progress_OverallProgress;
            overallProgressLabel.VerticalAlignment = VerticalAlignment.Center;

            m_overallProgressField          = new TextBlock ();
            m_overallProgressField.Margin   = new Thickness (2, 4, 4, 4);
            m_overallProgressField.VerticalAlignment = VerticalAlignment.Center;

            // graphical indicators

            // we have two indicators; some elements are identical in both and some need to counter rotate.
            m_taskIndicatorInnerCanvas                  = new Canvas ();
            // A 24x24 inner pinwheel is centred over the 32x32 outer one, leaving a 4-unit ring of
            // the outer pinwheel visible all round.
            m_taskIndicatorInnerCanvas.Height           = 24;
            m_taskIndicatorInnerCanvas.HorizontalAlignment = HorizontalAlignment.Center;
            m_taskIndicatorInnerCanvas.Margin           = new Thickness (8, 8, 8, 8);
            m_taskIndicatorInnerCanvas.VerticalAlignment = VerticalAlignment.Center;
            m_taskIndicatorInnerCanvas.Width            = 24 ;

            Brush fillBrush1                            = new SolidColorBrush (Color.FromRgb (87, 173, 70));
            Brush fillBrush2                            = System.Windows.Media.Brushes.White;
            
            // data includes 1st 4 pieces of m_taskIndicatorInnerCanvas
            m_taskIndicatorInnerCanvas.Children.Add (CreateTaskIndicatorShape ("M 12,12 L 12,0 A 12,12 45 0 1 24,12 L 12,12 Z", fillBrush1));
            m_taskIndicatorInnerCanvas.Children.Add (CreateTaskIndicatorShape ("M 12,12 L 24,12 A 12,12 45 0 1 12,24 L 12,12 Z", fillBrush2));
            m_taskIndicatorInnerCanvas.Children.Add (CreateTaskIndicatorShape ("M 12,12 L 12,24 A 12,12 45 0 1 0,12 L 12,12 Z", fillBrush1));
            m_taskIndicatorInnerCanvas.Children.Add (CreateTaskIndicatorShape ("M 12,12 L 0,12 A 12,12 45 0 1 12,0 L 12,12 Z", fillBrush2));

            // same but rotate in the opposite direction.

            m_taskIndicatorOuterCanvas                  = new Canvas ();
            m_taskIndicatorOuterCanvas.Height           = 32;
            m_taskIndicatorOuterCanvas.HorizontalAlignment = HorizontalAlignment.Center;
            m_taskIndicatorOuterCanvas.Margin           = new Thickness (8);
            m_taskIndicatorOuterCanvas.VerticalAlignment = VerticalAlignment.Center;
            m_taskIndicatorOuterCanvas.Width            = 32;

            Brush fillBrush3                            = new SolidColorBrush (Color.FromRgb (2, 42, 70));
            // The outer pinwheel uses the same four quadrants at radius 16, alternating dark blue
            // and white.
            m_taskIndicatorOuterCanvas.Children.Add (CreateTaskIndicatorShape ("M 16,16 L 16,0 A 16,16 45 0 1 32,16 L 16,16 Z", fillBrush3));
            m_taskIndicatorOuterCanvas.Children.Add (CreateTaskIndicatorShape ("M 16,16 L 32,16 A 16,16 45 0 1 16,32 L 16,16 Z", fillBrush2));
            m_taskIndicatorOuterCanvas.Children.Add (CreateTaskIndicatorShape ("M 16,16 L 16,32 A 16,16 45 0 1 0,16 L 16,16 Z", fillBrush3));
            m_taskIndicatorOuterCanvas.Children.Add (CreateTaskIndicatorShape ("M 16,16 L 0,16 A 16,16 45 0 1 16,0 L 16,16 Z", fillBrush2));

            // The five 28x6 bars stack from y 24 up to y 0 and shift alternately by x 0 and x 4,
            // so the widest reach, 4 + 28 = 32, and the lowest edge, 24 + 6 = 30, both fit the
            // 32x32 canvas.
            Rect leftShadow = new Rect (0, 24, 28, 6);
            m_progressIndicators.Add (CreateProgressIndicatorShape (leftShadow, fillBrush1));
            Rect mainBlue = new Rect (4, 18, 28, 6);
            m_progressIndicators.Add (CreateProgressIndicatorShape (mainBlue, fillBrush3));
            Rect leftShadowTransparent = new Rect (0, 12, 28, 6);
            m_progressIndicators.Add (CreateProgressIndicatorShape (leftShadowTransparent, fillBrush1));
            Rect mainBlueTransparent = new Rect (4, 6, 28, 6);
            m_progressIndicators.Add (CreateProgressIndicatorShape (mainBlueTransparent, fillBrush3));
            Rect subMainBlue = new Rect (0, 0, 28, 6);
            m_progressIndicators.Add (CreateProgressIndicatorShape (subMainBlue, fillBrush1));

            Canvas progressIndicators                   = new Canvas ();
            progressIndicators.Height                   = 32;
            progressIndicators.HorizontalAlignment      = HorizontalAlignment.Center;
            progressIndicators.Margin                   = new Thickness (8);
            progressIndicators.VerticalAlignment        = VerticalAlignment.Center;
            progressIndicators.Width                    = 32;

            // The bars stay in m_progressIndicators as well as on the canvas, so they remain
            // reachable after construction.
            foreach (Path path in m_progressIndicators)
                progressIndicators.Children.Add (path);

            // {{ Position Controls
            BGrid grid = new BGrid ();

            m_fileNameColumnDefinition = new ColumnDefinition ();
            m_fileNameColumnDefinition.Width        = new GridLength (1.0, GridUnitType.Star);

            // The five auto rows hold, in order, the task, the file, the model, the separator and
            // the overall progress.
            grid.AddRowDefinition (GridLength.Auto);
            grid.AddRowDefinition (GridLength.Auto);
            grid.AddRowDefinition (GridLength.Auto);
            grid.AddRowDefinition (GridLength.Auto);
            grid.AddRowDefinition (GridLength.Auto);

            // The three columns are auto-sized labels, star-sized values and auto-sized graphics.
            grid.AddColumnDefinition (GridLength.Auto);
            grid.ColumnDefinitions.Add (m_fileNameColumnDefinition);
            grid.AddColumnDefinition (GridLength.Auto);

            grid.AddChild (currentTaskLabel,                       0, 0);
            grid.AddChild (m_taskNameValueField,                   1, 0);
            // The outer pinwheel is added before the inner one in the same cell, so the inner one
            // draws on top of it; both span the first three rows.
            grid.AddChild (m_taskIndicatorOuterCanvas,             2, 0, 1, 3);
            grid.AddChild (m_taskIndicatorInnerCanvas,             2, 0, 1, 3);
            grid.AddChild (filePathLabel,                          0, 1);
            grid.AddChild (m_filePathValueField,                   1, 1);
            // It shares cell (1,1) with the plain path field, which is visible while the split
            // field is collapsed.
            grid.AddChild (m_splitFilePathValueField,              1, 1);
            grid.AddChild (modelNameLabel,                         0, 2);
            grid.AddChild (m_modelNameValueField,                  1, 2);
            // The span is read from the column count at this point (3), so the separator stretches
            // across every column defined above.
            grid.AddChild (new System.Windows.Controls.Separator(), 0, 3, grid.ColumnDefinitions.Count, 1);
            grid.AddChild (overallProgressLabel,                   0, 4);
            grid.AddChild (m_overallProgressField,                 1, 4);
            grid.AddChild (progressIndicators,                     2, 4);

            // }} Position Controls

            Content                                 = grid;
        }

        protected override sealed void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            // Refusing the close keeps the window open when the user closes it; only the flag from
            // HideAndShutDownWindow lets it close.
            if (!m_allowClose)
                e.Cancel = true;

            base.OnClosing (e);
        }

        public void HideAndShutDownWindow ()
        {
            // The flag is set before anything else, so any close request raised during shutdown is
            // not cancelled.
            m_allowClose = true;
            // Hiding raises IsVisibleChanged, which disables both timers before the dispatcher
            // stops.
            Hide ();
            // Ends the message loop of the dispatcher that owns this window, so nothing more runs
            // on that thread.
            Dispatcher.InvokeShutdown ();
        }

        private unsafe void OnIsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            bool isNewVisibleState = (bool)e.NewValue;
            // Both timers follow the window's visibility, so the native progress state is never
            // polled while the window is hidden.
            m_taskDataUpdateTimer.IsEnabled = isNewVisibleState;
            m_taskIndicatorUpdateTimer.IsEnabled = isNewVisibleState;
            IntPtr anyHandle = new WindowInteropHelper (this).Handle;

            // When the window becomes visible, its native window handle is brought to the
            // foreground so the dialog is not left behind other windows.
            if (isNewVisibleState)
              NativeMethods.SetForegroundWindow ((HWND__*)anyHandle.ToPointer ());
        }

        private void OnTaskDataUpdateTimerTick (object sender, EventArgs e)
        {
            // The timer passes false to the overload that refreshes the task data.
            OnTaskDataUpdateTimerTick (false);
        }

        private unsafe void OnTaskIndicatorUpdateTimerTick (object sender, EventArgs e)
        {
            // The animation advances only when the progress value is at least the last stored
            // progress value.
            uint nowTurningProgress = (uint) (m_progressState->m_progress);

            // no reason to update the animation unless the underlying task progressing
            if (nowTurningProgress >= m_lastTaskIndicatorUpdate)
            {
                // Rotates the inner pinwheel about its centre by count × 6 degrees; for example,
                // count 15 gives 90 degrees about (12,12) on the 24x24 canvas.
                m_taskIndicatorInnerCanvas.RenderTransform = new RotateTransform (m_taskIndicatorUpdateCount * 6, m_taskIndicatorInnerCanvas.ActualWidth * 0.5, m_taskIndicatorInnerCanvas.ActualHeight * 0.5);
                // The negated angle makes the outer pinwheel spin the other way by the same
                // amount.
                m_taskIndicatorOuterCanvas.RenderTransform = new RotateTransform (-(m_taskIndicatorUpdateCount * 6), m_taskIndicatorOuterCanvas.ActualWidth * 0.5, m_taskIndicatorOuterCanvas.ActualHeight * 0.5);

                // The counter advances only on ticks that rotated, so a drop in progress holds
                // both pinwheels still for that tick.
                m_taskIndicatorUpdateCount++;
            }

            // This stores the progress value, and the next tick compares progress against it.
            m_lastTaskIndicatorUpdate = nowTurningProgress;
        }
    }
}
