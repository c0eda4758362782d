using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.Units;
using Brimeto.Vis.UI.Core;

namespace Brimeto.Vis.UI.PdfCommands
{
    /// <summary>
    /// Control to display extract grid cross section frames on a pdf image.
    /// </summary>
    public class CImageViewExtractGrid : CImageViewBase
    {
        #region EventHandlers
        /// <summary>
        /// Event Handler triggered on a double click/select of a Grid Cross Section Frame.
        /// </summary>
        /// <param name="oFrame"></param>
        public delegate void OnDoubleClickFrame(CCrossSectionFrame oFrame);
        /// <summary>
        /// Event Handler triggered on creation of a New Grid Cross Section Frame. This event handler gets triggered by
        /// MouseLeftButtonDown and RubberBandDragComplete events of CImageViewBase and CImageViewExtractGrid.
        /// </summary>
        /// <param name="oFrame"></param>
        public delegate void OnNewCrossSectionFrame(CCrossSectionFrame oFrame);
        #endregion EventHandlers

        #region Events
        /// <summary>
        /// Event triggered on a double click/select of a Grid Cross Section Frame
        /// </summary>
        public event OnDoubleClickFrame EventDoubleClickFrame;
        /// <summary>
        /// Event triggered on creation of a New Grid Cross Section Frame
        /// </summary>
        public event OnNewCrossSectionFrame EventNewCrossSectionFrame;
        #endregion Events

        #region Overrides
        /// <summary>
        /// Triggered on a Left Mouse Button Down event.
        /// This could be to select a pre-exiting frame/create a new frame.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="oMouseArgs"></param>
        protected override void _OnCanvasMouseLeftButtonDown(object sender, MouseButtonEventArgs oMouseArgs)
        {
            try
            {
                m_oDragStartPoint = Mouse.GetPosition(null);

                if (EventDoubleClickFrame != null && oMouseArgs.ClickCount > 1)
                {
                    var oFrame = CWpf.GetItemAtLocation<CCrossSectionFrame>(m_oCanvas, Mouse.GetPosition(m_oCanvas));
                    if (oFrame != null)
                    {
                        EventDoubleClickFrame(oFrame);
                        return;
                    }
                }

                var oClickedFrame = CWpf.GetItemAtLocation<CCrossSectionFrame>(m_oCanvas,
                    Mouse.GetPosition(m_oCanvas));
                if (oClickedFrame != null)
                {
                    SelectCrossSectionFrame(oClickedFrame);
                    return;
                }

                var dragStartPoint = Mouse.GetPosition(m_oCanvas);
                if (m_oKeyPointsLayer != null)
                {
                    var oKeyPoint = m_oKeyPointsLayer.GetKeyPointRelativeTo(dragStartPoint, m_oCanvas);
                    if (oKeyPoint.HasValue)
                        dragStartPoint = oKeyPoint.Value;
                }

                if (CKeyboard.IsShiftKeyPressed())
                {
                    if (GetDefaultFrameSize(out var nFrameSizeInMeters).Failed())
                        return;

                    var nCSData = m_oImageInfo.CreateCrossSectionData();
                    CCrossSectionFrame oFrame;
                    nCSData.m_oCanvasRect = new Rect(dragStartPoint.X, dragStartPoint.Y,
                        nFrameSizeInMeters.Width, nFrameSizeInMeters.Height);
                    nCSData.m_bIsNewFrame = true;
                    oFrame = CreateCrossSectionFrame(nCSData);
                    SelectCrossSectionFrame(oFrame);
                    _NotifyNewFrame(oFrame);
                }
                else
                {
                    SelectCrossSectionFrame(null);
                    var oNewFrame = new CCrossSectionFrame(new CCrossSectionData(m_oImageInfo));
                    var oBinding = new Binding(nameof(oNewFrame.Zoom));
                    oBinding.Source = this;
                    oNewFrame.IsSelected = true;
                    oNewFrame.SetBinding(CCrossSectionFrame.ZoomProperty, oBinding);

                    var oRubberbandDrag = new CRubberbandDrag
                    {
                        Child = oNewFrame,
                        BorderThickness = new Thickness(2),
                        Background = Brushes.Transparent,
                    };
                    oRubberbandDrag.EventRubberBandDragComplete += _OnEventRubberBandDragComplete;
                    oRubberbandDrag.EventResizeAdorner += _OnEventResizeAdorner;
                    oRubberbandDrag.StartDrag(this, m_oCanvas, dragStartPoint, DRAGMODE.NEW);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Triggered on a MouseMove event to create a RubberBand selection of CrossSectionFrame extent.
        /// </summary>
        /// <param name="oMouseArgs"></param>
        protected virtual void _StartRubberBandSelection(MouseEventArgs oMouseArgs)
        {
            try
            {
                if (m_oDragStartPoint == null)
                    return;

                var oRubberbandDrag = new CRubberbandDrag();
                oRubberbandDrag.EventRubberBandDragComplete += _OnEventRubberBandDragComplete;
                oRubberbandDrag.EventResizeAdorner += _OnEventResizeAdorner;
                oRubberbandDrag.StartDrag(this, m_oCanvas, oMouseArgs.GetPosition(m_oCanvas), DRAGMODE.MOVE);
            }
            catch (Exception)
            {
            }
        }
        #endregion Overrides

        #region New Frame Handling

        /// <summary>
        /// Triggers the EventNewCrossSectionFrame, thereby invoking all its subscribed handlers.
        /// </summary>
        /// <param name="oNewFrame"></param>
        protected virtual void _NotifyNewFrame(CCrossSectionFrame oNewFrame)
        {
            if (EventNewCrossSectionFrame != null)
                EventNewCrossSectionFrame(oNewFrame);
        }

        /// <summary>
        /// Triggered by RubberBandDrag.RubberBandDragComplete event Creates/moves/Resizes a new CrossSection frame 
        /// based on the canvas rectangle area tracked.
        /// </summary>
        /// <param name="oDrag"></param>
        /// <param name="oCanvasDragRect"></param>
        protected virtual void _OnEventRubberBandDragComplete(CRubberbandDrag oDrag, Rect oCanvasDragRect)
        {
            try
            {
                if (m_oKeyPointsLayer != null)
                {
                    //This is more complex than it should be because SnappingTo the keypoint depends a lot on how close you to the element, in this case already pretty zoomed in
                    var oKeyPointTopLeft = m_oKeyPointsLayer.GetKeyPointRelativeTo(oCanvasDragRect.TopLeft, m_oCanvas);
                    if (oKeyPointTopLeft.HasValue)
                    {
                        oCanvasDragRect.X = oKeyPointTopLeft.Value.X;
                        oCanvasDragRect.Y = oKeyPointTopLeft.Value.Y;
                    }
                    var oKeyPointRightBottom = m_oKeyPointsLayer.GetKeyPointRelativeTo(oCanvasDragRect.BottomRight, m_oCanvas);
                    if (oKeyPointRightBottom.HasValue)
                    {
                        oCanvasDragRect.Width = oKeyPointRightBottom.Value.X - oCanvasDragRect.X;
                        oCanvasDragRect.Height = oKeyPointRightBottom.Value.Y - oCanvasDragRect.Y;
                    }
                }
                if (!(oDrag.Child is CCrossSectionFrame))
                {
                    if (oCanvasDragRect.Width < 4 || oCanvasDragRect.Height < 4)
                    {
                        CMessageBox.ShowWarning(this, StrongTypedStringTable.CImageViewExtractGrid_CrossSectionFrameTooSmall);
                        return;
                    }
                    if (oCanvasDragRect.Left < 3)
                        oCanvasDragRect.X = 3;
                    if (oCanvasDragRect.Top < 3)
                        oCanvasDragRect.Y = 3;
                    if (oCanvasDragRect.Right > m_oCanvas.Width)
                        oCanvasDragRect.Width = oCanvasDragRect.Width - (oCanvasDragRect.Right - m_oCanvas.Width);
                    if (oCanvasDragRect.Bottom > m_oCanvas.Height)
                        oCanvasDragRect.Height = oCanvasDragRect.Height - (oCanvasDragRect.Bottom - m_oCanvas.Height);

                    var oData = m_oImageInfo.CreateCrossSectionData();
                    oData.m_bIsNewFrame = true;
                    var oFrame = CreateCrossSectionFrame(oData);
                    oData.m_oCanvasRect = oCanvasDragRect;
                    _NotifyNewFrame(oFrame);
                    SelectCrossSectionFrame(oFrame);
                }
                else
                {
                    ZoomToRect(oCanvasDragRect, m_oZoomInset);
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion New Frame Handling
    }
}
