using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vis.Model;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Input;
using System.Windows.Shapes;

using Brimeto.Vis.UI.Core;


namespace Brimeto.Vis.UI.PdfCommands
{
  /// <summary>Canvas for displaying vector linework from a PDF in order
  /// to compare it with the raster image or to import from the vector linework</summary>
  public class CVectorLineworkLayer : Canvas
  {
    /// <summary>Initializes object</summary>
    public CVectorLineworkLayer()
    {
      Background = Brushes.Tan;
    }


    #region Interface ......................................................

    /// <summary>Loads vector data desribed in PDF page node into
    /// a canvas which is to be placed above the rendered PDF raster image</summary>
    public virtual CResult LoadPdfVectorData(CImageViewBase oImageView, CImageInfo oImageInfo,
                                             System.Xml.XmlNode oNodePdfPage)
    {
      try
      {
        oImageView.m_oCanvas.AddHandler(Canvas.PreviewMouseMoveEvent,
                                        new RoutedEventHandler(_OnAllMouseMoveEvents), true);

        // General info (physical dimensions of vector file)
        double nPdfDictionaryRotation = oNodePdfPage.GetAttribute("Rotation", 0d);
        m_nVectorPageWidth  = oNodePdfPage.GetAttribute("Width",  1d);
        m_nVectorPageHeight = oNodePdfPage.GetAttribute("Height", 1d);

        if (nPdfDictionaryRotation == 90 || nPdfDictionaryRotation == 270)
          Utility.Swap(ref m_nVectorPageWidth, ref m_nVectorPageHeight);

        m_oImageInfo = oImageInfo;

        // Create polylines
        Dictionary<int, SolidColorBrush> oCachedBrushes = new Dictionary<int, SolidColorBrush>();
        RotateTransform oTransform = LayoutTransform as RotateTransform;

        foreach (System.Xml.XmlNode oNodeFigure in oNodePdfPage.SelectNodes("figure"))
        {
          List<Point> oImagePoints = new List<Point>();

          foreach (System.Xml.XmlNode oNodePoint in oNodeFigure.SelectNodes("point"))
          {
            double nX = oNodePoint.GetAttribute("x", 1d);
            double nY = oNodePoint.GetAttribute("y", 1d);
            Point oVectorPoint = _TransformVectorToImage(nX, nY);

            oImagePoints.Add(oVectorPoint);
          }

          foreach (List<Point> oTransformedPoints in _BreakFoldingLineSegments(oTransform, oImagePoints))
            _CreatePolyline(oTransformedPoints, oCachedBrushes, oNodeFigure);
        }

        return CResult.Success;
      }
      catch (System.Exception oException)
      {
        return CResult.FromException(oException);
      }
    }


    /// <summary>Opaque backgrounds indicates that layer is only used to import
    /// vector data (transparent background => factory setting)</summary>
    public virtual void SetVectorBackground(bool bOpaqueBackground)
    {
      if (bOpaqueBackground) // use light background to see vector better
      {
        Background = new SolidColorBrush((Color)ColorConverter.ConvertFromString("#ccccff"));

        foreach (Polyline oledLine in Children.OfType<Polyline>())
          oledLine.Opacity = 0.5d;
      }
      else // transparent background => factory setting
      {
        Background = Brushes.Transparent;

        foreach (Polyline oledLine in Children.OfType<Polyline>())
          oledLine.Opacity = m_nDefaultOpacity;
      }
    }

    #endregion -------------------------------------------------------------


    #region Helpers .........................................................

    /// <summary>Break up polylins into multiple lines at 90 degree intersections</summary>
    protected virtual List<List<Point>> _BreakFoldingLineSegments(RotateTransform oTransform,
                                                                  List<Point> oImagePoints)
    {
      try
      {
        List<List<Point>> oBrokenLines = new List<List<Point>>();

        // One or two points are single lines - no need to bother with them
        if (oImagePoints.Count < 3)
          oBrokenLines.Add(oImagePoints);
        else
        {
          List<Point> oLine = new List<Point>();

          oBrokenLines.Add(oLine);
          oLine.Add(oImagePoints[0]);

          for (int i = 0; i < oImagePoints.Count - 4; i++) // 4 should work for standard out drawing and PDFLib import
          {
            Point oTransformedPointIP1 = oImagePoints[i];    // IP1 = image point #1
            Point oTransformedPointIP2 = oImagePoints[i + 1];
            Point oTransformedPointIP3 = oImagePoints[i + 4];
            Vector oLineSegmentIP1IP2  = oTransformedPointIP1 - oTransformedPointIP2;

            Vector oLineSegmentIP2IP3  = oTransformedPointIP2 - oTransformedPointIP3;
            double nAngle              = Vector.AngleBetween(oLineSegmentIP1IP2, oLineSegmentIP2IP3);
            bool   bFold               = (Math.Abs(nAngle) >= 89);

            if (bFold == false)
            {
              oLine.Add(oTransformedPointIP2);
              continue;
            }
            else
            {
              oLine.Add(oTransformedPointIP2);
              oLine = new List<Point>();
              oBrokenLines.Add(oLine);
              oLine.Add(oTransformedPointIP2);
            }
          }

          oLine.Add(oImagePoints[oImagePoints.Count - 1]); // last point
        }

        return oBrokenLines;
      }
      catch (System.Exception)
      {
        return null;
      }
    }


    /// <summary>Creates a polyline based on points from PDF vector data with default formatting</summary>
    protected virtual CResult _CreatePolyline(List<Point> oTransformedPoints,
                                              Dictionary<int, SolidColorBrush> oCachedBrushes,
                                              System.Xml.XmlNode oNodeFigure)
    {
      try
      {
        Polyline oPolyline = new Polyline();
        int      nColor    = oNodeFigure.GetAttribute("strokingcolor", 0);
        double   nWeight   = Math.Max(oNodeFigure.GetAttribute("linewidth", 5d), 5d);

        oPolyline.Stroke         = _GetCachedBrush(oCachedBrushes, nColor);
        oPolyline.StrokeThickness = nWeight;
        oPolyline.Opacity        = m_nDefaultOpacity;

        foreach (Point oPoint in oTransformedPoints)
          oPolyline.Points.Add(oPoint);

        Children.Add(oPolyline);

        return CResult.Success;
      }
      catch (System.Exception oException)
      {
        return CResult.FromException(oException);
      }
    }


    /// <summary>Transform PDF vector data (which uses a real world
    /// coordinate system) to an image coordinate system</summary>
    protected virtual Point _TransformVectorToImage(double nX, double nY)
    {
      double nXFactor = m_oImageInfo.m_nImageWidth  / m_nVectorPageWidth;
      double nYFactor = m_oImageInfo.m_nImageHeight / m_nVectorPageHeight;

      return new Point(nX * nXFactor,
                       m_oImageInfo.m_nImageHeight - (nY * nYFactor));
    }


    /// <summary>Returns brush having the color described by the pdf24 style color index</summary>
    protected virtual Brush _GetCachedBrush(Dictionary<int, SolidColorBrush> oCachedBrushes, int nColor)
    {
      try
      {
        SolidColorBrush oBrush = null;

        if (oCachedBrushes.TryGetValue(nColor, out oBrush) == false)
        {
          oBrush = new SolidColorBrush(Color.FromRgb((byte)nColor,
                                                     (byte)(nColor >> 8),
                                                     (byte)(nColor >> 16)));
          oCachedBrushes[nColor] = oBrush;
        }

        return oBrush;
      }
      catch (Exception)
      {
        return null;
      }
    }

    #endregion -------------------------------------------------------------


    #region Highlighting ....................................................

    /// <summary>If brush offers highlight property, set it for the item the mouse is hovering over</summary>
    protected virtual void _OnAllMouseMoveEvents(object sender, RoutedEventArgs e)
    {
      _UpdateHighlightFromMousePosition();
    }


    /// <summary>If brush offers highlight property, set it for the item the mouse is hovering over</summary>
    protected virtual void _UpdateHighlightFromMousePosition()
    {
      if (CKeyboard.IsControlKeyPressed()) // Highlighting disabled while pressing CTRL key
        _HighlightLine(null);
      else
      if (Mouse.LeftButton == MouseButtonState.Pressed)
        _HighlightLine(null);
      else
      {
        Point    oPosition   = Mouse.GetPosition(this);
        Polyline oHighlights = CWpf.GetItemAtLocation<Polyline>(this, oPosition);

        _HighlightLine(oHighlights);
      }
  }


    /// <summary>Is called when mouse cursor is moved.
    ///   Unhighlights old linestring and highlights new one</summary>
    protected virtual void _HighlightLine(Polyline oLine)
    {
      if (oLine == m_oHighlightedLine)
        return;

      if (m_oHighlightedLine != null)
      {
        m_oHighlightedLine.Stroke            = m_oSavedLineStroke;
        m_oHighlightedLine.Opacity           = m_nSavedLineOpacity;
        m_oHighlightedLine.StrokeThickness   = m_nSavedLineThickness;
        Panel.SetZIndex(m_oHighlightedLine, m_nSavedZIndex);
      }

      m_oHighlightedLine = oLine;

      if (m_oHighlightedLine != null) // Highlight new line
      {
        m_oSavedLineStroke        = oLine.Stroke;
        m_nSavedLineThickness     = oLine.StrokeThickness;
        m_nSavedLineOpacity       = oLine.Opacity;
        m_nSavedZIndex            = Panel.GetZIndex(oLine);
        m_oHighlightedLine.Stroke = Brushes.OrangeRed;
        m_oHighlightedLine.StrokeThickness *= 2;
        m_oHighlightedLine.Opacity = 1;

        Panel.SetZIndex(m_oHighlightedLine, 100);
      }
    }

    #endregion --------------------------------------------------------------
    protected Polyline        m_oHighlightedLine;
    protected Brush           m_oSavedLineStroke;
    protected double          m_nSavedLineThickness = 1;
    protected double          m_nSavedLineOpacity   = 1;
    protected int             m_nSavedZIndex        = 14;
    protected CImageInfo      m_oImageInfo;
    protected double          m_nVectorPageWidth    = 1;
    protected double          m_nVectorPageHeight   = 1;
    protected double          m_nDefaultOpacity     = 0.6;
  }
}
