/*
 * Draws a text editor ruler with tick marks, two indent handles, a word-wrap width handle and tab
 * stops, laid out across the top or down the side depending on InputDirection. All visual children
 * sit in one collection in a fixed order: the three fixed handles at indices 0 to 2, then one
 * visual per tab stop from index 3 on. Each arrange pass refreshes the word-wrap menu label, calls
 * InitializeLayoutData, creates the fixed handles once, grows or trims the tab stop visuals to
 * match the indentation data, then places every child for the current reading order. OnRender
 * draws the background and ticks from the same layout data. A mouse press either picks an existing
 * child or inserts a snapped tab stop, and the pressed child index is shared state that drag
 * cancellation, caret updates and capture loss reset or check.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Input;

using Bentley.UI.Controls.Wpf;

namespace Bentley.DgnPlatform.TextEditor
    {
    sealed unsafe partial class EditorRuler : FrameworkElement, IDisposable
        {
        #region Fields
        /// <summary>
        /// Created on first use by GetVisualChildren. Every index in this class relies on its
        /// order: 0 and 1 are the indent polygons, 2 is the word-wrap line, and 3 and up hold one
        /// polyline per tab stop.
        /// </summary>
        private UIElementCollection m_visualChildren;
        /// <summary>
        /// Text block whose DesiredMaximumWidth gives the word-wrap position. The ruler only reads
        /// through this pointer and does not delete it on dispose.
        /// </summary>
        private TextBlock*          m_textBlock;
        /// <summary>
        /// Deleted by DisposeImplNoThrow. SetInsertCaret copies into this caret rather than
        /// replacing the pointer, so it must already point at a caret when that method runs.
        /// </summary>
        private Caret*              m_insertCaret;
        /// <summary>
        /// Factor from screen pixels to document units. It converts a mouse press into a tab stop
        /// position and turns the tick spacing into the snapping interval.
        /// </summary>
        private double              m_uorsPerPixel;
        private Thickness           m_textViewportPadding;
        /// <summary>
        /// Values read by the arrange helpers and OnRender; ArrangeOverride calls
        /// InitializeLayoutData before any of them run.
        /// </summary>
        private LayoutData          m_layoutData;
        private Brush               m_rulerFillBrush;
        private Pen                 m_rulerStrokePen;
        /// <summary>
        /// Index into the visual children of the element under the current press, or -1 when
        /// nothing is pressed. 2 is the word-wrap handle and 3 and up are tab stops.
        /// </summary>
        private int                 m_mouseDownChildIndex;
        /// <summary>
        /// The text block's DesiredMaximumWidth at the moment the left button went down.
        /// </summary>
        private double              m_mouseDownDocumentWidth;
        /// <summary>
        /// Makes CancelDrag treat a drag as active even when m_mouseDownChildIndex is already
        /// negative.
        /// </summary>
        private bool                m_hasDragDroppedTabStop;
        /// <summary>
        /// Cursor position relative to this ruler, recorded on every context menu opening.
        /// </summary>
        private Point               m_contextMenuOpenLocation;
        #endregion Fields

        #region Commands
        /// <summary>
        /// Routed command invoked by the word-wrapping context menu item. Its metadata MenuItemText
        /// is rewritten on each arrange pass, and the item's header is bound to it.
        /// </summary>
        private static readonly EditorRoutedCommand s_toggleWordWrappingCommand = new EditorRoutedCommand ("ToggleWordWrappingCommand", typeof (EditorRuler));

        public static EditorRoutedCommand ToggleWordWrappingCommand { get { return s_toggleWordWrappingCommand; } }
        #endregion Commands

        #region Dependency Properties
        /// <summary>
        /// Identifies the HScrollMaximum dependency property.
        /// </summary>
        public static readonly DependencyProperty HScrollMaximumProperty = DependencyProperty.Register ("HScrollMaximum", typeof (double), typeof (EditorRuler), new FrameworkPropertyMetadata ((double) 0, FrameworkPropertyMetadataOptions.AffectsArrange));

        /// <summary>
        /// Identifies the HScrollMinimum dependency property.
        /// </summary>
        public static readonly DependencyProperty HScrollMinimumProperty = DependencyProperty.Register ("HScrollMinimum", typeof (double), typeof (EditorRuler), new FrameworkPropertyMetadata ((double) 0, FrameworkPropertyMetadataOptions.AffectsArrange));

        /// <summary>
        /// Identifies the HScrollValue dependency property.
        /// </summary>
        public static readonly DependencyProperty HScrollValueProperty = DependencyProperty.Register ("HScrollValue", typeof (double), typeof (EditorRuler), new FrameworkPropertyMetadata ((double) 0, FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// Identifies the InputDirection dependency property.
        /// </summary>
        public static readonly DependencyProperty InputDirectionProperty = DependencyProperty.Register ("InputDirection", typeof (int), typeof (EditorRuler), new FrameworkPropertyMetadata (0, FrameworkPropertyMetadataOptions.AffectsMeasure | FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// Identifies the VScrollMaximum dependency property.
        /// </summary>
        public static readonly DependencyProperty VScrollMaximumProperty = DependencyProperty.Register ("VScrollMaximum", typeof (double), typeof (EditorRuler), new FrameworkPropertyMetadata ((double) 0, FrameworkPropertyMetadataOptions.AffectsArrange));

        /// <summary>
        /// Identifies the VScrollMinimum dependency property.
        /// </summary>
        public static readonly DependencyProperty VScrollMinimumProperty = DependencyProperty.Register ("VScrollMinimum", typeof (double), typeof (EditorRuler), new FrameworkPropertyMetadata ((double) 0, FrameworkPropertyMetadataOptions.AffectsArrange));

        /// <summary>
        /// Identifies the VScrollValue dependency property.
        /// </summary>
        public static readonly DependencyProperty VScrollValueProperty = DependencyProperty.Register ("VScrollValue", typeof (double), typeof (EditorRuler), new FrameworkPropertyMetadata ((double) 0, FrameworkPropertyMetadataOptions.AffectsArrange | FrameworkPropertyMetadataOptions.AffectsRender));

        /// <summary>
        /// Gets or sets the horizontal scroll data's maximum range value.
        /// </summary>
        public double HScrollMaximum { get { return (double) GetValue (HScrollMaximumProperty); } set { SetValue (HScrollMaximumProperty, value); } }

        /// <summary>
        /// Gets or sets the horizontal scroll data's minimum range value.
        /// </summary>
        public double HScrollMinimum { get { return (double) GetValue (HScrollMinimumProperty); } set { SetValue (HScrollMinimumProperty, value); } }

        /// <summary>
        /// Gets or sets the horizontal scroll data's current scroll value.
        /// </summary>
        public double HScrollValue { get { return (double) GetValue (HScrollValueProperty); } set { SetValue (HScrollValueProperty, value); } }

        /// <summary>
        /// Gets or sets the reading order as an integer value.
        /// </summary>
        public int InputDirection { get { return (int) GetValue (InputDirectionProperty); } set { SetValue (InputDirectionProperty, value); } }

        /// <summary>
        /// Gets or sets the vertical scroll data's maximum range value.
        /// </summary>
        public double VScrollMaximum { get { return (double) GetValue (VScrollMaximumProperty); } set { SetValue (VScrollMaximumProperty, value); } }

        /// <summary>
        /// Gets or sets the vertical scroll data's minimum range value.
        /// </summary>
        public double VScrollMinimum { get { return (double) GetValue (VScrollMinimumProperty); } set { SetValue (VScrollMinimumProperty, value); } }

        /// <summary>
        /// Gets or sets the vertical scroll data's current scroll value.
        /// </summary>
        public double VScrollValue { get { return (double) GetValue (VScrollValueProperty); } set { SetValue (VScrollValueProperty, value); } }
        #endregion Dependency Properties
        #region EditorRuler.LayoutData
        /// <summary>
        /// Geometry snapshot in pixels shared by the arrange helpers and OnRender.
        /// </summary>
        private struct LayoutData
        {
        /// <summary>
        /// Source of LeftIndent, RightIndent and TabStops, whose values are in document units and
        /// are multiplied by m_pixelsPerUor before use.
        /// </summary>
        public IndentationData*   m_indentationData;
        /// <summary>
        /// Pixel spacing between ticks. Multiplied by m_uorsPerPixel, it is also the interval that
        /// new tab stops snap to.
        /// </summary>
        public double             m_fontHeightPx;
        public double             m_pixelsPerUor;
        public Thickness          m_viewportPaddingPx;
        /// <summary>
        /// Subtracted from every converted position (added in the right-to-left tick loop) so marks
        /// move with the scrolled text.
        /// </summary>
        public double             m_scrollOffsetPx;
        /// <summary>
        /// Ruler bounds. Handles outside them are collapsed and ticks outside them are skipped.
        /// </summary>
        public Rect               m_rulerPositionPx;
        /// <summary>
        /// Must be true for the word-wrap handle to show, alongside the scroll-range condition.
        /// </summary>
        public bool               m_shouldEnableWWHandle;
        }
        #endregion EditorRuler.LayoutData
        #region Static Fields
        /// <summary>
        /// Thickness of the ruler band. With RULER_PAD on each side, the measured thickness is 13 +
        /// 2 × 3 = 19 pixels.
        /// </summary>
        static double RULER_HEIGHT = 13.0;
        static double RULER_PAD = 3.0;
        #endregion Static Fields
        #region IndentationChanged Event declaration

        /// <summary>
        /// Bubbling routed event. Handlers added through this wrapper are stored with the element's
        /// routed event handlers rather than in a delegate field.
        /// </summary>
        public event RoutedEventHandler IndentationChanged
            {
            add { AddHandler (IndentationChangedEvent, value); }
            remove { RemoveHandler (IndentationChangedEvent, value); }
            }

        public static readonly RoutedEvent IndentationChangedEvent = EventManager.RegisterRoutedEvent ("IndentationChanged", RoutingStrategy.Bubble, typeof (RoutedEventHandler), typeof (EditorRuler));
        #endregion IndentationChanged Event declaration

        #region public methods

        #region public unsafe void SetTextBlock (TextBlock* textBlock)
        public void SetTextBlock (TextBlock* textBlock)
            {
            // Only the pointer is kept; the text block is neither copied nor owned.
            m_textBlock = textBlock;
            }
        #endregion public unsafe void SetTextBlock (TextBlock* textBlock)
        #region public unsafe void SetInsertCaret (Caret* value)
        public void SetInsertCaret (Caret* value)
            {
            // Copies the caret's state into the ruler's own caret, so the caller keeps ownership
            // of value.
            m_insertCaret->CopyFrom (value);

            // A caret change ends any drag except one on the word-wrap handle at index 2, which
            // stays active across caret updates.
            if (2 != m_mouseDownChildIndex)
                {
                CancelDrag();
                }

            // InvalidateVisual forces a full layout pass before OnRender, so the handles
            // re-arrange as well as the ticks redrawing.
            InvalidateVisual();            
            }
        #endregion public unsafe void SetInsertCaret (Caret* value)
        #region public void SetViewportData (double uorsPerPixel, Thickness padding)
        public void SetViewportData (double uorsPerPixel, Thickness padding)
            {
            // Used later to convert mouse pixels to document units.
            m_uorsPerPixel = uorsPerPixel;
            m_textViewportPadding = padding;

            // Triggers a new layout and render so the next press and snap use the new scale.
            InvalidateVisual();
            }
        #endregion public void SetViewportData (double uorsPerPixel, Thickness padding)
        #endregion public methods

        #region private UIElementCollection GetVisualChildren ()
        private UIElementCollection GetVisualChildren ()
            {
            // The collection is built lazily on first call. Passing this twice makes the ruler
            // both the visual and the logical parent of every child.
            if (null == m_visualChildren)
                {
                // NOTE: Unlike other standard controls, I don't add the default controls to this collection because we add a handle for
                //       every indentation so I don't have the ability to do that at compile time.
                m_visualChildren = new UIElementCollection (this, this);
                }
            return m_visualChildren;
            }
        #endregion private UIElementCollection GetVisualChildren ()

        #region private void DisposeImpl ()
        private void DisposeImpl ()
            {
            // Both Dispose branches therefore do the same work.
            DisposeImplNoThrow ();
            }
        #endregion private void DisposeImpl ()
        #region private void DisposeImplNoThrow ()
        private void DisposeImplNoThrow ()
            {
            Caret* caret = m_insertCaret;
            // After the caret is deleted, the pointer is cleared so a second Dispose skips the
            // delete.
            if (null != caret)
                {
                Caret.Delete (caret);
                m_insertCaret = null;
                }
            }
        #endregion private void DisposeImplNoThrow ()

        #region private void EnsureStaticChildVisuals ()
        /// <summary>
        /// Adds the indentation child visuals at the start of the collection. This method does not initialize the child visuals' states.
        /// </summary>
        private void EnsureStaticChildVisuals (Size arrangeSize)
            {
            // Returns at once after the first call, so the three fixed handles are created once
            // and keep indices 0 to 2. It must run before any tab stop visual is appended, or
            // those indices would shift.
            if (0 < GetVisualChildren().Count)
                {
                return;
                }

            Polygon indentXHandle = new Polygon ();
            indentXHandle.Style = (Style) FindResource ("EditorRulerIndentShapeStyle");
            indentXHandle.ToolTip = DgnDisplayUIStrings.ToolTip_Ruler_FirstLineIndent;
            
            // Five points outline an 8-pixel-wide pentagon centred on x 0, running from y 0 down
            // to a tip at y 7.
            indentXHandle.Points.Add (new Point (-4.0, 0.0));
            indentXHandle.Points.Add (new Point (-4.0, 3.0));
            indentXHandle.Points.Add (new Point (0.0, 7.0));
            indentXHandle.Points.Add (new Point (4.0, 3.0));
            indentXHandle.Points.Add (new Point (4.0, 0.0));

            GetVisualChildren().Add (indentXHandle);
            // Measuring here fills DesiredSize, which the arrange helpers pass as each handle's
            // arrange size.
            indentXHandle.Measure (arrangeSize);

            Polygon hangingXHandle = new Polygon ();
            hangingXHandle.Style = (Style) FindResource ("EditorRulerIndentShapeStyle");
            hangingXHandle.ToolTip = DgnDisplayUIStrings.ToolTip_Ruler_HangingIndent;

            // Negating each Y gives the same outline pointing the other way, from y 0 to a tip at
            // y -7.
            foreach (Point p in indentXHandle.Points)
                {
                hangingXHandle.Points.Add (new Point (p.X, -p.Y));
                }

            GetVisualChildren().Add (hangingXHandle);
            hangingXHandle.Measure (arrangeSize);

            Polyline wordWrappingYHandle = new Polyline ();
            wordWrappingYHandle.ToolTip = DgnDisplayUIStrings.ToolTip_Ruler_WordWrap;

            int[] directions     = new int[] { 0, 1, 2 };
            // Directions 0 and 1 map to the horizontal word-wrap style and direction 2 to the
            // vertical one.
            Style[] indentStyles = new Style[] { (Style) FindResource ("EditorRulerHorizontalWWShapeStyle"), (Style) FindResource ("EditorRulerHorizontalWWShapeStyle"), (Style) FindResource ("EditorRulerVerticalWWShapeStyle") };

            // The binding restyles the handle whenever InputDirection changes, without recreating
            // it.
            wordWrappingYHandle.SetBinding (FrameworkElement.StyleProperty, WpfBindingFactory.CreateToPropertyOfObject ("InputDirection", this, new ValueMapConverter<int, Style> (directions, indentStyles, false)));

            // A vertical segment as tall as RULER_HEIGHT, so the handle spans the ruler band.
            wordWrappingYHandle.Points.Add (new Point (0.0, 0.0));
            wordWrappingYHandle.Points.Add (new Point (0.0, RULER_HEIGHT));

            GetVisualChildren().Add (wordWrappingYHandle);
            wordWrappingYHandle.Measure (arrangeSize);
            }
        #endregion private void EnsureStaticChildVisuals ()

        #region private void AppendTabStopChildVisual ()
        /// <summary>
        /// Adds a tab stop child visual to the end of the collection. This method does not initialize the child visuals' states.
        /// </summary>
        void AppendTabStopChildVisual (Size arrangeSize)
            {
            Polyline tabStop = new Polyline ();
            tabStop.Style = (Style) FindResource ("EditorRulerTabShapeStyle");
            tabStop.ToolTip = DgnDisplayUIStrings.ToolTip_Ruler_TabStop;

            // An L shape: a 5-pixel stroke up from the corner at the origin, then a 5-pixel stroke
            // to the right.
            tabStop.Points.Add (new Point (0.0, -5.0));
            tabStop.Points.Add (new Point (0.0, 0.0));
            tabStop.Points.Add (new Point (5.0, 0.0));

            // Appended after earlier tab stops, so tab stop i ends up at index i + 3.
            GetVisualChildren().Add (tabStop);
            tabStop.Measure (arrangeSize);
            }
        #endregion private void AppendTabStopChildVisual ()
        #region private void ArrangeForLeftToRightReadingOrder ()
        /// <summary>
        /// Each mark's document position becomes a pixel x along the ruler. Marks outside the ruler
        /// are collapsed, and any earlier rotation is cleared.
        /// </summary>
        void ArrangeForLeftToRightReadingOrder()
            {
            FrameworkElement indentation = GetVisualChildren() [0] as FrameworkElement;
            {
            // Example: pixelsPerUor 0.5, LeftIndent 100, ruler left 10 and scroll offset 20 give x
            // = 10 + 50 − 20 = 40.
            double leftIndent = m_layoutData.m_indentationData->LeftIndent() * m_layoutData.m_pixelsPerUor;

            double x = m_layoutData.m_rulerPositionPx.Left + leftIndent - m_layoutData.m_scrollOffsetPx;
            // Handles scrolled off either end are collapsed rather than clipped.
            bool shouldArrange = x >= m_layoutData.m_rulerPositionPx.Left && x <= m_layoutData.m_rulerPositionPx.Right;

            indentation.Visibility = shouldArrange ? Visibility.Visible : Visibility.Collapsed;
            if (shouldArrange)
            {
                // Clearing the transform undoes any −90° rotation left by a vertical arrange.
                indentation.RenderTransform = Transform.Identity;
                Size indentSize = indentation.DesiredSize;

                // Child 0 sits one pixel below the top of the control.
                indentation.Arrange (new Rect (new Point (x, 1.0), indentSize));
                }
            }

            FrameworkElement firstIndentation = GetVisualChildren() [1] as FrameworkElement;
            {
            // Child 1 takes its position from RightIndent and sits one pixel below the ruler's
            // bottom edge.
            double rightIndent = m_layoutData.m_indentationData->RightIndent() * m_layoutData.m_pixelsPerUor;

            double x = m_layoutData.m_rulerPositionPx.Left + rightIndent - m_layoutData.m_scrollOffsetPx;
            bool shouldArrange = x >= m_layoutData.m_rulerPositionPx.Left && x <= m_layoutData.m_rulerPositionPx.Right;

            firstIndentation.Visibility = shouldArrange ? Visibility.Visible : Visibility.Collapsed;
            if (shouldArrange)
            {
                firstIndentation.RenderTransform = Transform.Identity;
                Size indentSize = firstIndentation.DesiredSize;

                firstIndentation.Arrange (new Rect (new Point (x, m_layoutData.m_rulerPositionPx.Bottom + 1), indentSize));
                }
            }

            FrameworkElement handle = GetVisualChildren() [2] as FrameworkElement;
            {
            // Example: with min 0 and max 500, the handle shows at value 500 and hides at 300.
            // When min equals max there is no scroll range, and it shows. Its x is not
            // range-checked like the other marks.
            bool shouldArrange = m_layoutData.m_shouldEnableWWHandle && (HScrollMinimum == HScrollMaximum || HScrollMaximum == HScrollValue);

            handle.Visibility = shouldArrange ? Visibility.Visible : Visibility.Collapsed;
            if (shouldArrange)
            {
                handle.RenderTransform = Transform.Identity;
                Size indentSize = handle.DesiredSize;
                // DesiredMaximumWidth is in document units, so it is converted to pixels before
                // the scroll offset is subtracted.
                double documentWidth = m_textBlock->DesiredMaximumWidth() * m_layoutData.m_pixelsPerUor;

                handle.Arrange (new Rect (new Point (m_layoutData.m_rulerPositionPx.Left + documentWidth - m_layoutData.m_scrollOffsetPx, m_layoutData.m_rulerPositionPx.Top), indentSize));
                }
            }

            IndentationTabStops* tabStops = m_layoutData.m_indentationData->TabStops();
            int numTabStops = (int) tabStops->GetSize();
            for (int i = 0; i < numTabStops; i++)
                {
                // Relies on ArrangeOverride having already made exactly one visual per tab stop at
                // index i + 3.
                FrameworkElement tabStopVisual = GetVisualChildren() [i + 3] as FrameworkElement;

                // Element returns a pointer, dereferenced to get the stop's position in document
                // units.
                double tabStop = m_layoutData.m_rulerPositionPx.Left + m_layoutData.m_pixelsPerUor * *tabStops->Element (i) - m_layoutData.m_scrollOffsetPx;

                bool shouldArrange = tabStop >= m_layoutData.m_rulerPositionPx.Left && tabStop <= m_layoutData.m_rulerPositionPx.Right;

                tabStopVisual.Visibility = shouldArrange ? Visibility.Visible : Visibility.Collapsed;
                if (shouldArrange)
                {
                    tabStopVisual.RenderTransform = Transform.Identity;
                    Size indentSize = tabStopVisual.DesiredSize;

                    // The tab stop's corner sits two pixels above the ruler's bottom edge.
                    tabStopVisual.Arrange (new Rect (new Point (tabStop, m_layoutData.m_rulerPositionPx.Bottom - 2), indentSize));
                    }
                }
            }
        #endregion private void ArrangeForLeftToRightReadingOrder ()
        #region private void ArrangeForRightToLeftReadingOrder ()
        void ArrangeForRightToLeftReadingOrder()
        {
            // In right-to-left order every child, tab stops included, is collapsed, so only the
            // background and ticks show.
            for (int i = 0; i < VisualChildrenCount; i++)
                {
                ((UIElement) GetVisualChild (i)).Visibility = Visibility.Collapsed;
                }
        }
        #endregion private void ArrangeForRightToLeftReadingOrder ()
        #region private void ArrangeForVerticalReadingOrder ()
        /// <summary>
        /// Mirrors the left-to-right layout along Y. Each shown handle is rotated −90° and offset
        /// from the ruler's side edges.
        /// </summary>
        void ArrangeForVerticalReadingOrder()
        {
            FrameworkElement indentation = GetVisualChildren() [0] as FrameworkElement;
            {
            double leftIndent = m_layoutData.m_indentationData->LeftIndent() * m_layoutData.m_pixelsPerUor;

            // Example: ruler top 5, LeftIndent 40 at 0.5 pixels per unit and offset 0 give y = 5 +
            // 20 = 25.
            double y = m_layoutData.m_rulerPositionPx.Top + leftIndent - m_layoutData.m_scrollOffsetPx;
            bool shouldArrange = y >= m_layoutData.m_rulerPositionPx.Top && y <= m_layoutData.m_rulerPositionPx.Bottom;

            indentation.Visibility = shouldArrange ? Visibility.Visible : Visibility.Collapsed;
            if (shouldArrange)
            {
                // Rotates −90° about the midpoint of the shape's top edge. Assigning a new
                // transform replaces the old one, so rotations never accumulate across passes.
                indentation.RenderTransform = new RotateTransform (-90.0, indentation.DesiredSize.Width * 0.5, 0.0);

                Size indentSize = indentation.DesiredSize;

                // Child 0 sits 3 pixels left of the ruler and 2 pixels above its computed y.
                indentation.Arrange (new Rect (new Point (m_layoutData.m_rulerPositionPx.Left - 3.0, y - 2.0), indentSize));
                }
            }

            FrameworkElement firstIndentation = GetVisualChildren() [1] as FrameworkElement;
            {
            double rightIndent = m_layoutData.m_indentationData->RightIndent() * m_layoutData.m_pixelsPerUor;

            double y = m_layoutData.m_rulerPositionPx.Top + rightIndent - m_layoutData.m_scrollOffsetPx;
            bool shouldArrange = y >= m_layoutData.m_rulerPositionPx.Top && y <= m_layoutData.m_rulerPositionPx.Bottom;

            firstIndentation.Visibility = shouldArrange ? Visibility.Visible : Visibility.Collapsed;
            if (shouldArrange)
            {
                firstIndentation.RenderTransform = new RotateTransform (-90.0, firstIndentation.DesiredSize.Width * 0.5, 0.0);

                Size indentSize = firstIndentation.DesiredSize;

                // Child 1 sits on the ruler's right side, one pixel in from the edge.
                firstIndentation.Arrange (new Rect (new Point (m_layoutData.m_rulerPositionPx.Right - 1.0, y - 2.0), indentSize));
                }
            }

            FrameworkElement handle = GetVisualChildren() [2] as FrameworkElement;
            {
            double handleOffset = m_textBlock->DesiredMaximumWidth() * m_layoutData.m_pixelsPerUor;

            double y = m_layoutData.m_rulerPositionPx.Top + handleOffset - m_layoutData.m_scrollOffsetPx;
            // Uses the vertical scroll range, since in this order the document width runs down the
            // ruler.
            bool shouldArrange = m_layoutData.m_shouldEnableWWHandle && (VScrollMinimum == VScrollMaximum || VScrollMaximum == VScrollValue);

            handle.Visibility = shouldArrange ? Visibility.Visible : Visibility.Collapsed;
            if (shouldArrange)
            {
                handle.RenderTransform = new RotateTransform (-90.0, handle.DesiredSize.Width * 0.5, 0.0);

                Size indentSize = handle.DesiredSize;

                handle.Arrange (new Rect (new Point (m_layoutData.m_rulerPositionPx.Left - 1.0, y), indentSize));
                }
            }

            IndentationTabStops* tabStops = m_layoutData.m_indentationData->TabStops();
            int numTabStops = (int) tabStops->GetSize();
            for (int i = 0; i < numTabStops; i++)
                {
                FrameworkElement tabStopVisual = GetVisualChildren() [i + 3] as FrameworkElement;

                // Same conversion as horizontal, measured from the ruler top.
                double tabStop = m_layoutData.m_rulerPositionPx.Top + m_layoutData.m_pixelsPerUor * *tabStops->Element (i) - m_layoutData.m_scrollOffsetPx;
                bool shouldArrange = tabStop >= m_layoutData.m_rulerPositionPx.Top && tabStop <= m_layoutData.m_rulerPositionPx.Bottom;

                tabStopVisual.Visibility = shouldArrange ? Visibility.Visible : Visibility.Collapsed;

                if (shouldArrange)
                {
                    tabStopVisual.RenderTransform = new RotateTransform (-90.0, tabStopVisual.DesiredSize.Width * 0.5, 0.0);

                    Size indentSize = tabStopVisual.DesiredSize;

                    // Tab stops are placed 4 pixels in from the right edge and 2 pixels above
                    // their computed y.
                    tabStopVisual.Arrange (new Rect (new Point (m_layoutData.m_rulerPositionPx.Right - 4.0, tabStop - 2.0), indentSize));
                    }
                }
            }
        #endregion private void ArrangeForVerticalReadingOrder ()

        #region private bool CancelDrag ()
        [return: MarshalAsAttribute( UnmanagedType.U1 )]
        private bool CancelDrag ()
            {
            // Returns false with no changes when nothing is pressed and no tab stop drop is
            // pending. OnMouseUp uses this result to decide whether the event is handled.
            if (0 > m_mouseDownChildIndex && !m_hasDragDroppedTabStop)
                {
                return false;
                }

            // State is reset before capture is released. If the release raises LostMouseCapture on
            // the word-wrap handle, the nested CancelDrag then finds nothing to cancel and returns
            // false.
            m_hasDragDroppedTabStop = false;
            m_mouseDownChildIndex = -1;

            // Releases whichever element currently holds the mouse, not only a child of this
            // ruler.
            IInputElement mouseCapture = System.Windows.Input.Mouse.Captured;
            if (null != mouseCapture)
                {
                mouseCapture.ReleaseMouseCapture();
                }
            return true;
            }
        #endregion private bool CancelDrag ()

        #region private void UpdateToggleWordWrappingCommand ()
        private void UpdateToggleWordWrappingCommand ()
            {
            // A positive width means wrapping is on, so the item offers removal. Zero or a
            // negative width offers enabling.
            if (0.0 < m_textBlock->DesiredMaximumWidth())
                {
                ToggleWordWrappingCommand.GetMetaData().MenuItemText = DgnDisplayUIStrings.ItemLabel_RemoveWordWrapping;
                }
            else
                {
                ToggleWordWrappingCommand.GetMetaData().MenuItemText = DgnDisplayUIStrings.ItemLabel_EnableWordWrapping;
                }
            }
        #endregion private void UpdateToggleWordWrappingCommand ()

        #region Overrides
        #region GetVisualChild (int iChild)
        protected override sealed Visual GetVisualChild (int iChild)
            {
            // Children are exposed to WPF in collection order, which is the order the index scheme
            // above relies on.
            return GetVisualChildren() [iChild];
            }
        #endregion GetVisualChild (int iChild)
        #region VisualChildrenCount
        protected override int VisualChildrenCount { get { return GetVisualChildren().Count; } }
        #endregion VisualChildrenCount

        #region ArrangeOverride (Size arrangeSize)
        protected override sealed Size ArrangeOverride (Size arrangeSize)
            {
            // Refreshed on every arrange so the menu label follows width changes made outside the
            // ruler.
            UpdateToggleWordWrappingCommand();
            // Must run before anything reads m_layoutData, including the tab stop pointer read
            // just below.
            InitializeLayoutData (arrangeSize);
            EnsureStaticChildVisuals (arrangeSize);

            IndentationTabStops* tabStops = m_layoutData.m_indentationData->TabStops();
            int numTabStops = (int) tabStops->GetSize();

            int numVisualChildrenSoFar = VisualChildrenCount;
            // Example: 2 tab stops need 5 children. If 7 exist, RemoveRange(5, 2) drops the last
            // two; if 3 exist, two tab stop visuals are appended.
            int numVisualChildrenNeeded = (int) (numTabStops) + 3;

            if (numVisualChildrenSoFar > numVisualChildrenNeeded)
                {
                GetVisualChildren().RemoveRange (numVisualChildrenNeeded, numVisualChildrenSoFar - numVisualChildrenNeeded);
                }
            else if (numVisualChildrenSoFar < numVisualChildrenNeeded)
                {
                while (VisualChildrenCount < numVisualChildrenNeeded)
                    {
                    AppendTabStopChildVisual (arrangeSize);
                    }
                }

            // Tab stop visuals have already been matched to the data, so each helper can index
            // them directly.
            switch (InputDirection)
                {
                case 0: 
                    {
                    ArrangeForLeftToRightReadingOrder();
                    break;
                    }
                case 1: 
                    {
                    ArrangeForRightToLeftReadingOrder();
                    break;
                    }
                case 2:
                    {
                    ArrangeForVerticalReadingOrder();
                    break;
                    }
                default: 
                    {
                    // An unknown direction leaves the children where the previous pass put them.
                    Debug.Assert (false, "Unknown ReadingOrder.");
                    break;
                    }
                }
            // The ruler takes all the space it was given.
            return arrangeSize;
            }
        #endregion ArrangeOverride (Size arrangeSize)
        #region MeasureOverride (Size sizeConstraint)
        protected override sealed Size MeasureOverride (Size sizeConstraint)
            {
            // Stays 0 by 0 for an unknown direction.
            Size desiredSize = new Size (0, 0);
            switch (InputDirection)
                {
                case 0: // ReadingOrder.LEFT_TO_RIGHT:
                case 1: // ReadingOrder.RIGHT_TO_LEFT:
                    {
                    double padding = RULER_PAD * 2.0;
                    // Takes the full available width and a fixed 19-pixel height; vertical order
                    // swaps the two.
                    desiredSize = new Size (sizeConstraint.Width, RULER_HEIGHT + padding);
                    break;
                    }
                case 2: // ReadingOrder.VERTICAL:
                    {
                    double padding = RULER_PAD * 2.0;
                    desiredSize = new Size (RULER_HEIGHT + padding, sizeConstraint.Height);
                    break;
                    }
                default:
                    {
                    Debug.Assert (false, "Unknown ReadingOrder.");
                    break;
                    }
                }

            // WPF does not accept an infinite desired size, so an unconstrained dimension measures
            // as 0.
            if (double.PositiveInfinity == desiredSize.Width)
                {
                desiredSize.Width = 0.0;
                }

            if (double.PositiveInfinity == desiredSize.Height)
                {
                desiredSize.Height = 0.0;
                }

            return desiredSize;
            }
        #endregion MeasureOverride (Size sizeConstraint)

        #region OnRender (DrawingContext dc)
        protected override sealed void OnRender (DrawingContext dc)
            {
            // Guidelines on the half-pixel edges let WPF snap lines drawn there onto whole device
            // pixels.
            GuidelineSet guidelines = new GuidelineSet ();
            guidelines.GuidelinesX.Add (     .5);        // Left edge.
            guidelines.GuidelinesX.Add (RenderSize.Width + .5);        // Right edge.

            guidelines.GuidelinesY.Add (      .5);      // Top edge.
            guidelines.GuidelinesY.Add (RenderSize.Height + .5);      // Bottom edge.

            dc.PushGuidelineSet (guidelines);

            // Shrinking width and height by one keeps the stroked right and bottom edges inside
            // the ruler.
            Rect renderRect = new Rect (m_layoutData.m_rulerPositionPx.Left, m_layoutData.m_rulerPositionPx.Top, m_layoutData.m_rulerPositionPx.Width - 1.0, m_layoutData.m_rulerPositionPx.Height - 1.0);
            dc.DrawRectangle (m_rulerFillBrush, m_rulerStrokePen, renderRect);

            // The loop ends only through break. Each case continues past ticks before the ruler
            // start; once a tick passes the far end it breaks out of the switch and falls to the
            // loop's final break.
            for (uint c = 0; ; ++c)
                {
                // Every fourth tick (c = 0, 4, 8 …) is 5 pixels long and the rest are 2.
                double gradH = (0 == (c & 0x3)) ? 5.0 : 2.0;
                switch (InputDirection)
                    {
                    case 0:
                        {
                        // Example: ruler left 0, font height 10 and offset 25. c 0 to 2 give −25,
                        // −15 and −5 and are skipped, c 3 draws a 2-pixel tick at 5, and c 4 a
                        // 5-pixel tick at 15.
                        double posX = m_layoutData.m_rulerPositionPx.Left + m_layoutData.m_fontHeightPx * c - m_layoutData.m_scrollOffsetPx;
                        if (posX <= m_layoutData.m_rulerPositionPx.Left)
                            {
                            continue;
                            }
                        if (posX >= m_layoutData.m_rulerPositionPx.Right)
                            {
                            break;
                            }

                        // Centres the tick vertically in the control.
                        double posY = (RenderSize.Height * 0.5) - (gradH * 0.5);
                        dc.DrawLine (m_rulerStrokePen, new Point (posX, posY), new Point (posX, posY + gradH));
                        continue;
                        }
                    case 1:
                        {    
                        // Counts from the right edge leftward, adding the offset instead of
                        // subtracting it.
                        double posX = m_layoutData.m_rulerPositionPx.Right - m_layoutData.m_fontHeightPx * c + m_layoutData.m_scrollOffsetPx;
                        if (posX >= m_layoutData.m_rulerPositionPx.Right)
                            {
                            continue;
                            }
                        if (posX <= m_layoutData.m_rulerPositionPx.Left)
                            {
                            break;
                            }
                    
                        double posY = (RenderSize.Height * 0.5) - (gradH * 0.5);
                        dc.DrawLine (m_rulerStrokePen, new Point (posX, posY), new Point (posX, posY + gradH));
                        continue;
                        }
                    case 2:
                        {    
                        double posY = m_layoutData.m_rulerPositionPx.Top + m_layoutData.m_fontHeightPx * c - m_layoutData.m_scrollOffsetPx;
                        if (posY <= m_layoutData.m_rulerPositionPx.Top)
                            {
                            continue;
                            }
                        if (posY >= m_layoutData.m_rulerPositionPx.Bottom)
                            {
                            break;
                            }
                        // Centres a horizontal tick across the control's width.
                        double posX = (RenderSize.Width * 0.5) - (gradH * 0.5);
                        dc.DrawLine (m_rulerStrokePen, new Point (posX, posY), new Point (posX + gradH, posY));

                        continue;
                        }
                    default:
                        {
                        Debug.Assert (false, "Unknown ReadingOrder.");
                        break;
                        }
                    }
                // Reached only through a break out of the switch, which ends tick drawing.
                break;
                }
            // Removes the guideline set pushed at the start.
            dc.Pop();
            }
        #endregion OnRender (DrawingContext dc)
        #region OnMouseDown (MouseButtonEventArgs args)
        protected override sealed void OnMouseDown (MouseButtonEventArgs args)
            {
            base.OnMouseDown (args);

            // Only an unhandled left-button press starts a pick or an insert.
            if (!args.Handled && MouseButton.Left == args.ChangedButton)
                {
                args.Handled = true;

                // IndexOf gives -1 when the press did not come from a child visual, for example
                // from the ruler background. That case inserts a tab stop.
                int mouseDownIndex = GetVisualChildren().IndexOf ((UIElement) args.OriginalSource);
                m_mouseDownChildIndex = mouseDownIndex;

                // Add a new tab stop and associated child visual.
                if (mouseDownIndex < 0)
                    {
                    double newPositionUor = 0.0;

                    Point mousePosition = args.MouseDevice.GetPosition (this);
                    switch (InputDirection)
                        {
                        case 0:
                            {
                            // Pixels from the ruler start are converted to document units, then
                            // HScrollValue is added to the result as a document offset.
                            double mousePositionUor = (mousePosition.X - m_layoutData.m_rulerPositionPx.Left) * m_uorsPerPixel;
                            newPositionUor = HScrollValue + mousePositionUor;
                            break;
                            }
                        case 1:
                            {
                            // Right-to-left uses the same left-based formula as left-to-right.
                            double mousePositionUor = (mousePosition.X - m_layoutData.m_rulerPositionPx.Left) * m_uorsPerPixel;
                            newPositionUor = HScrollValue + mousePositionUor;
                            break;
                            }
                        case 2:
                            {
                            double mousePositionUor = (mousePosition.Y - m_layoutData.m_rulerPositionPx.Top) * m_uorsPerPixel;
                            newPositionUor = VScrollValue + mousePositionUor;
                            break;
                            }
                        default:
                            {
                            Debug.Assert (false, "Unknown ReadingOrder.");
                            break;
                            }
                        }
                        
                    // Snap new tab stop position to the nearest "Tab" interval, if the alt key is not pressed.
                    if (!System.Windows.Input.Keyboard.IsKeyDown (Key.LeftAlt) && !System.Windows.Input.Keyboard.IsKeyDown (Key.RightAlt))
                        {
                        // The interval is the tick spacing in document units. Example: font height
                        // 10 px and uorsPerPixel 2 give 20; 47 rounds from 2.35 to 2, giving 40.
                        // Math.Round rounds a midpoint such as 50 / 20 = 2.5 to the even 2.
                        double tabIntervalUors = m_layoutData.m_fontHeightPx * m_uorsPerPixel;
                        newPositionUor = Math.Round (newPositionUor / tabIntervalUors) * tabIntervalUors;
                        }

                    uint numTabStops = InsertNewTabStop (newPositionUor);
                    // The count returned by InsertNewTabStop plus 3 becomes the pressed index, so
                    // mouse capture below goes to the child at that index.
                    m_mouseDownChildIndex = ((int) numTabStops) + 3;
                    }

                ((UIElement)GetVisualChild (m_mouseDownChildIndex )).CaptureMouse();
                // Recorded after capture so the press-time width is available for the rest of the
                // drag.
                m_mouseDownDocumentWidth = m_textBlock->DesiredMaximumWidth();
                }
            }
        #endregion OnMouseDown (MouseButtonEventArgs args)
        #region OnMouseUp (MouseButtonEventArgs args)
        protected override sealed void OnMouseUp (MouseButtonEventArgs args)
            {
            base.OnMouseUp (args);

            if (!args.Handled)
                {
                // The event is marked handled only when a drag or a pending drop was actually
                // cancelled.
                args.Handled = CancelDrag();
                }
            }
        #endregion OnMouseUp (MouseButtonEventArgs args)
        #region OnLostMouseCapture (MouseEventArgs args)
        protected override sealed void OnLostMouseCapture (MouseEventArgs args)
           {
           // Capture loss ends a drag only when it comes from the word-wrap handle at index 2.
           if (GetVisualChild (2) == args.OriginalSource)
                {
                CancelDrag();
                }
           base.OnLostMouseCapture (args);
           }
        
        #endregion OnLostMouseCapture (MouseEventArgs args)

        #region OnContextMenuOpening (ContextMenuEventArgs args)
        protected override sealed void OnContextMenuOpening (ContextMenuEventArgs args)
            {
            // Items are built on the first opening only; later openings reuse them.
            if (ContextMenu.Items.IsEmpty)
                {
                MenuItem settingsItem = new MenuItem ();
                settingsItem.Click += new RoutedEventHandler(OnEditIndentationAndTabSettingsClick);
                settingsItem.Header = DgnDisplayUIStrings.ItemLabel_IndentationSettings;

                MenuItem toggleWordWrappingCommandItem = new MenuItem ();
                toggleWordWrappingCommandItem.Command = ToggleWordWrappingCommand;
                toggleWordWrappingCommandItem.CommandTarget = this;
                // The header binds to the command's MenuItemText, which
                // UpdateToggleWordWrappingCommand rewrites on every arrange, so the label tracks
                // the wrap state.
                toggleWordWrappingCommandItem.SetBinding (MenuItem.HeaderProperty, WpfBindingFactory.CreateToPropertyOfObject ("MenuItemText", ToggleWordWrappingCommand.GetMetaData()));
                
                ContextMenu.Items.Add (settingsItem);
                ContextMenu.Items.Add (toggleWordWrappingCommandItem);
                }

            // Stored on every opening, including those that reuse existing items.
            m_contextMenuOpenLocation = new Point (args.CursorLeft, args.CursorTop);
            base.OnContextMenuOpening (args);
            }
        #endregion OnContextMenuOpening (ContextMenuEventArgs args)
        #endregion Overrides
        #region protected void Dispose (bool disposing)
        protected void Dispose ([MarshalAsAttribute( UnmanagedType.U1 )] bool disposing)
            {
            // Both branches end in DisposeImplNoThrow, which deletes the owned caret.
            if (disposing)
                {
                this.DisposeImpl();
                }
            else
                {
                DisposeImplNoThrow ();
                }
            }
        #endregion protected void Dispose (bool disposing)
        #region public void Dispose ()
        public void Dispose ()
            {
            Dispose (true);
            // The owned caret is already deleted at this point, so finalization is suppressed.
            System.GC.SuppressFinalize (this);
            }
        #endregion public void Dispose ()
        }
    }
