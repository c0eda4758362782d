/*
 * A WPF canvas overlay that snaps mouse positions to the intersections of rectangular grids read
 * from a PDF page's XML node, and marks the snapped point with a marker control. LoadKeyPointsData
 * must run first: it fills the grid list in image pixel coordinates, hooks the image view's mouse
 * moves, loads the snapping threshold and binds Zoom to the view. Each mouse move or Zoom change
 * then runs UpdateKeyPointTarget, which passes through GetKeyPoint to _HighlightKeyPoint. That
 * call replaces the marker only when the snapped point changes. The snapping radius and marker
 * size both scale with 1/Zoom, so they keep the same on-screen size at any zoom.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Data;
using System.Xml;

using Brimeto.Vis.Model;
using Brimeto.Vis.UI.Core;
using Brimeto.Vis.PdfImporter;

namespace Brimeto.Vis.UI.PdfCommands
{
    public class CKeyPointsLayer : Canvas
    {
        /// <summary>
        /// Snapping radius in screen units, before it is divided by Zoom; 18 unless the project
        /// registry holds a value.
        /// </summary>
        protected double m_nKeyPointZoomIndependentThreshold;
        /// <summary>
        /// Point the marker currently shows, or null when no marker is shown.
        /// </summary>
        protected Point? m_oCurrentKeyPoint;
        protected CKeyPointControl m_oEllipseKeyPointMarker;
        protected CImageInfo m_oImageInfo;
        /// <summary>
        /// Page size in vector units after any 90/270 rotation swap; the value 1 keeps the scale
        /// division defined before loading.
        /// </summary>
        protected double m_nVectorPageWidth;
        protected double m_nVectorPageHeight;
        private bool m_bIsSnappingEnabled;
        /// <summary>
        /// One entry per pdfKeyPoint node, in image coordinates; entries build up across calls to
        /// LoadKeyPointsData because the list is never cleared.
        /// </summary>
        protected List<CGridData> m_oGrids;

        /// <summary>
        /// Changing Zoom, directly or through the binding set up in LoadKeyPointsData, calls
        /// _ZoomChanged to re-snap and resize the marker.
        /// </summary>
        public static readonly DependencyProperty ZoomProperty = DependencyProperty.Register("Zoom", typeof(double), typeof(CKeyPointsLayer),
            new UIPropertyMetadata(1.0, new PropertyChangedCallback(
            delegate (DependencyObject s, DependencyPropertyChangedEventArgs e)
            {
                (s as CKeyPointsLayer)._ZoomChanged();
            })));

        public double Zoom
        {
            get { return (double)GetValue(ZoomProperty); }
            set { SetValue(ZoomProperty, value); }
        }

        public CKeyPointsLayer()
        {
            m_nKeyPointZoomIndependentThreshold = 18;
            m_nVectorPageWidth = 1;
            m_nVectorPageHeight = 1;
            m_oGrids = new List<CGridData>();
            IsSnappingEnabled = true;
        }

        protected virtual void _OnAllMouseMoveEvents(object sender, RoutedEventArgs e)
        {
            UpdateKeyPointTarget();
        }

        /// <summary>
        /// With snapping off, the marker is removed; otherwise the current mouse position in this
        /// layer's coordinates is snapped.
        /// </summary>
        public virtual void UpdateKeyPointTarget()
        {
            if (!IsSnappingEnabled)
            {
                _HighlightKeyPoint(null);
                return;
            }

            Point oMousePosition = Mouse.GetPosition(this);
            UpdateKeyPointTarget(oMousePosition);
        }

        public virtual void UpdateKeyPointTarget(Point oPosition)
        {
            Point? oKeyPoint = GetKeyPoint(oPosition);
            _HighlightKeyPoint(oKeyPoint);
        }

        /// <summary>
        /// Leaves the marker alone when the point is unchanged; otherwise the old marker is removed
        /// before the new one is added, so at most one is ever a child.
        /// </summary>
        protected virtual void _HighlightKeyPoint(Point? oKeyPoint)
        {
            try
            {
                if (_AreKeyPointsEqual(oKeyPoint, m_oCurrentKeyPoint))
                    return;

                if (m_oEllipseKeyPointMarker != null)
                {
                    Children.Remove(m_oEllipseKeyPointMarker);
                    m_oEllipseKeyPointMarker = null;
                }

                m_oCurrentKeyPoint = oKeyPoint;

                if (oKeyPoint != null)
                {
                    double nSnapMarkerSize = GetKeyPointThreshold();

                    m_oEllipseKeyPointMarker = new CKeyPointControl();
                    m_oEllipseKeyPointMarker.SetSize(_GetKeyPointSize(), Zoom);

                    Canvas.SetLeft(m_oEllipseKeyPointMarker, oKeyPoint.Value.X);
                    Canvas.SetTop(m_oEllipseKeyPointMarker, oKeyPoint.Value.Y);
                    // Z-index 50 draws the marker above the grid lines and borders from
                    // _ShowGrids, which keep the default of 0.
                    SetZIndex(m_oEllipseKeyPointMarker, 50);

                    Children.Add(m_oEllipseKeyPointMarker);

                    m_oEllipseKeyPointMarker.Visibility = Visibility.Visible;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Null on either side counts as unequal, so a null request always runs the removal step
        /// again, even though it then has nothing to remove.
        /// </summary>
        protected virtual bool _AreKeyPointsEqual(Point? oKeyPoint, Point? oCurrentKeyPoint)
        {
            if (oKeyPoint == null || oCurrentKeyPoint == null)
                return false;

            return oKeyPoint.Value.X == oCurrentKeyPoint.Value.X && oKeyPoint.Value.Y == oCurrentKeyPoint.Value.Y;
        }

        /// <summary>
        /// Returns the first grid, in list order, whose nearest intersection lies within the
        /// snapping distance on both axes. Example: Zoom 2 gives a threshold of 18/2 = 9. For a
        /// grid at (100,100) with spacing 30, the mouse at (164,131) is (64,31) relative to the
        /// grid. This rounds to column 60 and row 30, both within 9, so the result is (160,130).
        /// </summary>
        public virtual Point? GetKeyPoint(Point oMousePosition)
        {
            try
            {
                if (Visibility != Visibility.Visible)
                    return null;

                Rect oGridLocation;
                Point oPointRelativeToOwnerGrid;
                double nSnappingDistanceX = 0.0;
                double nSnappingDistanceY = 0.0;
                foreach (CGridData oGrid in m_oGrids)
                {
                    oGridLocation = oGrid.m_oLocation;
                    nSnappingDistanceX = Math.Min(GetKeyPointThreshold(), oGrid.m_oGridSpacing.Width);
                    nSnappingDistanceY = Math.Min(GetKeyPointThreshold(), oGrid.m_oGridSpacing.Height);
                    // Widens the grid rectangle so points just outside its edges can still snap to
                    // the border lines, by at most a spacing/11 margin on each axis.
                    oGridLocation.Inflate(Math.Min(nSnappingDistanceX, oGrid.m_oGridSpacing.Width / 11.0), Math.Min(nSnappingDistanceY, oGrid.m_oGridSpacing.Height / 11.0));

                    if (!oGridLocation.Contains(oMousePosition))
                        continue;

                    oPointRelativeToOwnerGrid = new Point(oMousePosition.X - oGrid.m_oLocation.X, oMousePosition.Y - oGrid.m_oLocation.Y);
                    // Rounds to the nearest multiple of the spacing, which can fall on the outer
                    // border line when the mouse is in the widened margin.
                    double nClosestColumn = Math.Round(oPointRelativeToOwnerGrid.X / oGrid.m_oGridSpacing.Width) * oGrid.m_oGridSpacing.Width;
                    double nClosestRow = Math.Round(oPointRelativeToOwnerGrid.Y / oGrid.m_oGridSpacing.Height) * oGrid.m_oGridSpacing.Height;

                    if (Math.Abs(oPointRelativeToOwnerGrid.X - (nClosestColumn)) > nSnappingDistanceX)
                        continue;

                    if (Math.Abs(oPointRelativeToOwnerGrid.Y - (nClosestRow)) > nSnappingDistanceY)
                        continue;

                    return new Point(oGrid.m_oLocation.Left + nClosestColumn, oGrid.m_oLocation.Top + nClosestRow);
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Converts from oVisual's coordinates into this layer's coordinates, snaps, then converts
        /// the result back; a failed translation or no snap gives null.
        /// </summary>
        public virtual Point? GetKeyPointRelativeTo(Point oMousePosition, UIElement oVisual)
        {
            try
            {
                Point oTransformedPoint = oVisual.TranslatePoint(oMousePosition, this);
                Point? oKeyPoint = GetKeyPoint(oTransformedPoint);
                if (oKeyPoint == null)
                    return null;

                return TranslatePoint(oKeyPoint.Value, oVisual);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public virtual CResult LoadKeyPointsData(CImageViewBase oImageView, CImageInfo oImageInfo, XmlNode oNodePdfPage, bool bShowGridLines)
        {
            try
            {
                // Passing true for handledEventsToo keeps snapping updated even when other canvas
                // handlers mark the mouse move as handled.
                oImageView.m_oCanvas.AddHandler(UIElement.PreviewMouseMoveEvent, new RoutedEventHandler(_OnAllMouseMoveEvents), true);

                double nRotation = oNodePdfPage.GetAttribute<double>("ImageRotationInDegrees", 0);
                // For pages rotated 90 or 270 degrees, the stored page width and height are
                // swapped, so the scales below match the rotated image.
                switch (nRotation)
                {
                    case 90:
                    case 270:
                        m_nVectorPageWidth = oNodePdfPage.GetAttribute<double>("ImageVectorSpacePageHeight", 1);
                        m_nVectorPageHeight = oNodePdfPage.GetAttribute<double>("ImageVectorSpacePageWidth", 1);
                        break;
                    default:
                        m_nVectorPageWidth = oNodePdfPage.GetAttribute<double>("ImageVectorSpacePageWidth", 1);
                        m_nVectorPageHeight = oNodePdfPage.GetAttribute<double>("ImageVectorSpacePageHeight", 1);
                        break;
                }
                m_oImageInfo = oImageInfo;

                _ = LayoutTransform;

                CWpf.GetAncestor(oImageView, typeof(CWpExtractGrid));

                foreach (XmlNode oXmlNodeKeyPoint in oNodePdfPage.SelectNodes("pdfKeyPoint"))
                {
                    double nX = oXmlNodeKeyPoint.GetAttribute<double>("vectorPositionX", 1);
                    double nY = oXmlNodeKeyPoint.GetAttribute<double>("vectorPositionY", 1);
                    double nWidth = oXmlNodeKeyPoint.GetAttribute<double>("vectorWidth", 1);
                    double nHeight = oXmlNodeKeyPoint.GetAttribute<double>("vectorHeight", 1);
                    double nSpacingWidth = oXmlNodeKeyPoint.GetAttribute<double>("spacingWidth", 1);
                    double nSpacingHeight = oXmlNodeKeyPoint.GetAttribute<double>("spacingHeight", 1);

                    // Pixels per vector unit on each axis; these scale the grid spacing, and
                    // _TransformVectorToImage uses the same scales for positions.
                    double nXScale = m_oImageInfo.m_nImageWidth / m_nVectorPageWidth;
                    double nYScale = m_oImageInfo.m_nImageHeight / m_nVectorPageHeight;

                    Point oPosition = _TransformVectorToImage(nX, nWidth);
                    Point oPosition2 = _TransformVectorToImage(nY, nHeight);

                    CGridData oNewGrid = new CGridData();

                    // Rect built from two corner points normalises their order, so the flipped Y
                    // axis still gives a positive height.
                    oNewGrid.m_oLocation = new Rect(oPosition, oPosition2);
                    oNewGrid.m_oGridSpacing = new Size(nSpacingWidth * nXScale, nSpacingHeight * nYScale);

                    m_oGrids.Add(oNewGrid);
                }

                // The threshold is read by ref from the registry. If the read fails, the current
                // value (the default 18) is written back and flushed, so the setting exists for
                // later edits.
                if (((CXmlRegistry)CProjectRegistry.Get()).Get<double>(CPdfRegSection.RS_PDFIMPORTER, CRegValues.RV_KEYPOINTTHRESHOLD, ref m_nKeyPointZoomIndependentThreshold).Failed())
                {
                    ((CXmlRegistry)CProjectRegistry.Get()).Set<double>(CPdfRegSection.RS_PDFIMPORTER, CRegValues.RV_KEYPOINTTHRESHOLD, m_nKeyPointZoomIndependentThreshold);
                    ((CXmlRegistry)CProjectRegistry.Get()).Flush();
                }

                Binding oBindingZoom = new Binding("Zoom");
                oBindingZoom.Mode = BindingMode.OneWay;
                oBindingZoom.Source = oImageView;
                // The one-way binding follows the image view's Zoom; if the bound value differs
                // from the current one, _ZoomChanged runs at once.
                SetBinding(CKeyPointsLayer.ZoomProperty, oBindingZoom);

                if (bShowGridLines)
                    _ShowGrids();
            }
            catch (Exception e)
            {
                return CResult.FromException(e);
            }

            return CResult.Success;
        }

        protected virtual void _ZoomChanged()
        {
            // The snap is recomputed because the threshold depends on Zoom, so a point can gain or
            // lose its snap without any mouse move.
            if (IsSnappingEnabled)
            {
                UpdateKeyPointTarget();
            }

            if (m_oEllipseKeyPointMarker != null)
            {
                m_oEllipseKeyPointMarker.SetSize(_GetKeyPointSize(), Zoom);
            }
        }

        /// <summary>
        /// Draws each grid's outline plus lines at every spacing step from the left and top edges.
        /// Example: a 100-wide grid with spacing 30 gets vertical lines at offsets 0, 30, 60 and
        /// 90, and the Border supplies the right edge.
        /// </summary>
        protected virtual void _ShowGrids()
        {
            double nLineStrokeThickness = 1.2;
            Border oRectangle;
            foreach (CGridData oGrid in m_oGrids)
            {
                oRectangle = new Border();
                oRectangle.Height = oGrid.m_oLocation.Height;
                oRectangle.Width = oGrid.m_oLocation.Width;
                oRectangle.BorderBrush = Brushes.DarkGreen;
                oRectangle.BorderThickness = new Thickness(nLineStrokeThickness);

                SetLeft(oRectangle, oGrid.m_oLocation.Left);
                SetTop(oRectangle, oGrid.m_oLocation.Top);

                Children.Add(oRectangle);

                for (double nX = oGrid.m_oLocation.Left; nX <= oGrid.m_oLocation.Right; nX += oGrid.m_oGridSpacing.Width)
                {
                    Line oLineV = new Line()
                    {
                        X1 = nX,
                        X2 = nX,
                        Y1 = oGrid.m_oLocation.Top,
                        Y2 = oGrid.m_oLocation.Bottom,
                        Stroke = Brushes.DarkGreen,
                        StrokeThickness = nLineStrokeThickness
                    };

                    Children.Add(oLineV);
                }

                for (double nY = oGrid.m_oLocation.Top; nY <= oGrid.m_oLocation.Bottom; nY += oGrid.m_oGridSpacing.Height)
                {
                    Line oLineH = new Line()
                    {
                        X1 = oGrid.m_oLocation.Left,
                        X2 = oGrid.m_oLocation.Right,
                        Y1 = nY,
                        Y2 = nY,
                        Stroke = Brushes.DarkGreen,
                        StrokeThickness = nLineStrokeThickness
                    };

                    Children.Add(oLineH);
                }
            }
        }

        /// <summary>
        /// Scales vector coordinates to image pixels and flips Y by subtracting from the image
        /// height. Example: image height 1000 and vector height 500 give a scale of 2, so Y 100
        /// maps to 1000 − 200 = 800.
        /// </summary>
        protected virtual Point _TransformVectorToImage(double nX, double nY)
        {
            double nXScale = m_oImageInfo.m_nImageWidth / m_nVectorPageWidth;
            double nYScale = m_oImageInfo.m_nImageHeight / m_nVectorPageHeight;
            return new Point(nX * nXScale, m_oImageInfo.m_nImageHeight - (nY * nYScale));
        }

        /// <summary>
        /// Divides by Zoom so the radius stays constant on screen; for example 18 at Zoom 3 is 6
        /// layer units.
        /// </summary>
        protected virtual double GetKeyPointThreshold()
        {
            double nInvertedZoom = 1.0 / Zoom;
            return m_nKeyPointZoomIndependentThreshold * nInvertedZoom;
        }

        /// <summary>
        /// The marker diameter is 11 times the snapping radius, so it scales with 1/Zoom as well.
        /// </summary>
        protected virtual double _GetKeyPointSize()
        {
            return GetKeyPointThreshold() * 11.0;
        }

        public virtual bool IsSnappingEnabled
        {
            get { return m_bIsSnappingEnabled; }
            set { m_bIsSnappingEnabled = value; }
        }
    }
}
