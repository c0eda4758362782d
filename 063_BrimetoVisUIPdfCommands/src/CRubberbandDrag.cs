/*
 * A rubber-band selection rectangle that a caller places on a Canvas with StartDrag; from then on
 * it holds the mouse capture and redraws itself between the start point and the pointer on every
 * move. A drag ends in one of two ways. A mouse release or press that meets the current drag mode
 * reads the rectangle, tears it down and raises EventRubberBandDragComplete. Escape or losing the
 * mouse capture tears it down without raising that event. While the drag runs, a CTimer callback
 * keeps reporting the current bounds through EventResizeAdorner.
 */
namespace Brimeto.Vis.UI.PdfCommands
{
    using System.Diagnostics.CodeAnalysis;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using System.Threading;
    using Brimeto.Vis.Tools.Utils;
    using Brimeto.Vis.Model;
    using Brimeto.Vis.UI.Core;

    public class CRubberbandDrag : Border
    {
        // Public Delegates
        public delegate void OnRubberBandDragComplete(CRubberbandDrag oDrag, Rect oDragRect);
        public delegate void OnResizeAdorner(Rect oNewRect);

        // Public events
        public event OnRubberBandDragComplete EventRubberBandDragComplete;
        public event OnResizeAdorner EventResizeAdorner;

        // Public Methods
        public CRubberbandDrag()
        {
            Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#84FF5338"));
            BorderThickness = new Thickness(1);
            BorderBrush = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#A0FF0E10"));
            CornerRadius = new CornerRadius(2);
        }
        /// <summary>
        /// The element joins the canvas before it asks for the mouse capture, so it is in the
        /// visual tree when it does. Events are only hooked up after the capture succeeds, and
        /// CResult.Success means the drag is live.
        /// </summary>
        public virtual Brimeto.Vis.Model.CResult StartDrag(Control oCaptureControl, Canvas oCanvas, Point oDragStartPoint, DRAGMODE nDragMode)
        {
            m_oCaptureControl = oCaptureControl;

            m_oCanvas = oCanvas;

            oCanvas.Children.Add(this);

            m_oDragStartPoint = oDragStartPoint;

            System.Windows.Controls.Panel.SetZIndex(this, 10000);

            if (!CaptureMouse())
            {
                return new Brimeto.Vis.Model.CResult(Brimeto.Vis.Model.WINERROR.GENERIC_FAILURE, StrongTypedStringTable.FailedToCaptureMouse);
            }

            m_nDragMode = nDragMode;

            // The key handler goes on the capture control and not on this element, because this
            // element never has keyboard focus.
            oCaptureControl.PreviewKeyDown += new KeyEventHandler(_OnPreviewKeyDown);

            m_oTimer.Start(_OnTimerCallback, null, 100, 100);

            return CResult.Success;
        }
        /// <summary>
        /// Any loss of capture ends the drag through _Cleanup without raising the completion event.
        /// This includes the ReleaseMouseCapture call inside _Cleanup.
        /// </summary>
        protected override void OnLostMouseCapture(MouseEventArgs e)
        {
            base.OnLostMouseCapture(e);

            _Cleanup();
        }
        /// <summary>
        /// Escape cancels the drag. The rectangle is dropped and no completion event is raised.
        /// </summary>
        protected virtual void _OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                _Cleanup();

                e.Handled = true;
            }
        }
        /// <summary>
        /// The bounds are read and EventResizeAdorner is raised inside Dispatcher.Invoke, so both
        /// run on the element's own dispatcher. Any exception there is swallowed.
        /// </summary>
        protected virtual void _OnTimerCallback(object oData)
        {
            try
            {
                if (EventResizeAdorner != null)
                {
                    Dispatcher.Invoke(new ThreadStart(delegate
                    {
                        Rect oRect = new Rect(Canvas.GetLeft(this), Canvas.GetTop(this), Width, Height);

                        EventResizeAdorner.Invoke(oRect);
                    }), System.Array.Empty<object>());
                }
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Undoes StartDrag: it unhooks the key handler, stops the timer, gives up capture and
        /// leaves the canvas. Removing the handler with a new delegate works because delegates that
        /// wrap the same method on the same target compare equal.
        /// </summary>
        protected virtual void _Cleanup()
        {
            m_oCaptureControl.PreviewKeyDown -= new KeyEventHandler(_OnPreviewKeyDown);

            m_oTimer.Stop();

            ReleaseMouseCapture();

            m_oCanvas.Children.Remove(this);
        }
        /// <summary>
        /// On release, a rectangle of at least 3 by 4 always completes the drag. A smaller one
        /// completes only in ALLOW_POINT mode. For example, a 2 by 10 drag in another mode stays
        /// active. Before the first move, Width and Height are still NaN, so the size test fails.
        /// </summary>
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs oMouseArgs)
        {
            oMouseArgs.Handled = true;

            if (!IsMouseCaptured)
            {
                return;
            }
            if (Width >= 3.0f && Height >= 4.0f)
            {
                oMouseArgs.Handled = true;
                _DragComplete();

                return;
            }
            if (m_nDragMode != DRAGMODE.ALLOW_POINT)
            {
                return;
            }

            oMouseArgs.Handled = true;

            _DragComplete();
        }
        /// <summary>
        /// In CLICK_CLICK mode, a second press completes the drag; in other modes a press does
        /// nothing.
        /// </summary>
        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs oMouseArgs)
        {
            oMouseArgs.Handled = true;

            if (!IsMouseCaptured)
            {
                return;
            }
            if (m_nDragMode != DRAGMODE.CLICK_CLICK)
            {
                return;
            }

            oMouseArgs.Handled = true;

            _DragComplete();
        }
        /// <summary>
        /// The rectangle is read before _Cleanup runs. Handlers of the completion event therefore
        /// see the element already off the canvas and out of capture.
        /// </summary>
        protected virtual void _DragComplete()
        {
            Rect oDragRect = new Rect();

            oDragRect.X      = Canvas.GetLeft(this);
            oDragRect.Y      = Canvas.GetTop(this);
            oDragRect.Width  = Width;
            oDragRect.Height = Height;

            _Cleanup();

            if (EventRubberBandDragComplete == null)
            {
                return;
            }

            EventRubberBandDragComplete.Invoke(this, oDragRect);
        }
        /// <summary>
        /// Position is measured relative to the canvas, the same space as m_oDragStartPoint.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs oMouseArgs)
        {
            if (!IsMouseCaptured)
            {
                return;
            }

            oMouseArgs.Handled = true;

            _ResizeAdorner(oMouseArgs.GetPosition(m_oCanvas));
        }
        /// <summary>
        /// Sorts the start point and the pointer into a top-left corner and a size, so the drag may
        /// go in any direction. For example, start (50,40) and pointer (20,70) give left 20, top
        /// 40, width 30, height 30.
        /// </summary>
        protected virtual void _ResizeAdorner(Point oPoint)
        {
            try
            {
                double fX0 = System.Math.Min(oPoint.X, m_oDragStartPoint.X);
                double fX1 = System.Math.Max(oPoint.X, m_oDragStartPoint.X);
                double fY0 = System.Math.Min(oPoint.Y, m_oDragStartPoint.Y);
                double fY1 = System.Math.Max(oPoint.Y, m_oDragStartPoint.Y);

                Canvas.SetLeft(this, fX0);

                Width = fX1 - fX0;

                Canvas.SetTop(this, fY0);

                Height = fY1 - fY0;

                ConfineToCanvasRect(this);
            }
            catch (System.Exception)
            {
            }
        }
        /// <summary>
        /// Clips the element to its nearest Canvas ancestor and returns if there is none. A
        /// negative offset shrinks the size by that much. For example, Left -10 with Width 30
        /// becomes Left 0 with Width 20. An element past the far edge is moved onto the edge.
        /// </summary>
        public static void ConfineToCanvasRect(FrameworkElement oElement)
        {
            try
            {
                if (!(CWpf.GetAncestor(oElement, typeof(Canvas)) is Canvas oCanvas))
                {
                    return;
                }

                double Left = Canvas.GetLeft(oElement);
                if (Left < 0.0)
                {
                    oElement.Width = oElement.Width + Left;

                    Canvas.SetLeft(oElement, 0.0);
                }
                if (Left > oCanvas.Width)
                {
                    Canvas.SetLeft(oElement, oCanvas.Width);
                }

                double Top = Canvas.GetTop(oElement);
                if (Top < 0.0)
                {
                    oElement.Height = oElement.Height + Top;

                    Canvas.SetTop(oElement, 0.0);
                }
                if (Top > oCanvas.Height)
                {
                    Canvas.SetTop(oElement, oCanvas.Height);
                }

                // Trims an overhang on the right, never below 0. For example, with a canvas 100
                // wide, Left 80 and Width 40 become Width 20.
                if (Left + oElement.Width > oCanvas.Width)
                {
                    oElement.Width = System.Math.Max(oCanvas.Width - Left, 0.0);
                }
                if (Top + oElement.Height > oCanvas.Height)
                {
                    oElement.Height = System.Math.Max(oCanvas.Height - Top, 0.0);
                }
            }
            catch (System.Exception)
            {
            }
        }

        // Protected Data
        protected DRAGMODE m_nDragMode;

        /// <summary>
        /// The canvas set in StartDrag. It is used both for pointer coordinates and for removal in
        /// _Cleanup.
        /// </summary>
        protected Canvas m_oCanvas;
        protected Point m_oDragStartPoint;
        /// <summary>
        /// Started in StartDrag and stopped in _Cleanup, so resize notifications only arrive during
        /// a drag.
        /// </summary>
        protected CTimer m_oTimer = new CTimer();
        protected Control m_oCaptureControl;
    };
};
