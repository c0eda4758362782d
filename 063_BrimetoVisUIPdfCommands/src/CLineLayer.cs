using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using System.Windows.Controls.Primitives;
using Brimeto.Vce.Interfaces.Units;
using Brimeto.Vce.Units;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vis.Model;
using Brimeto.Vis.Tools;
using Brimeto.Vis.UI.Core;

namespace Brimeto.Vis.UI.PdfCommands
{
	//This class is the layer that displays all points for one line.
	public class CLineLayer : Canvas
	{
		//zoom property allows us to get notification when the zoom factor is updated
		public static readonly DependencyProperty ZoomProperty =
			                       DependencyProperty.Register("Zoom", typeof(double), typeof(CLineLayer),
			                                                   new UIPropertyMetadata(1.0, _OnZoomChanged));

		public const int m_nZIndexLine = 900;
		public const int m_nZIndexPoint = 1000;
		//marker size is the diameter of the marker circle.
		//if zoomed out, markers that are smaller don't help
		public const double DEFAULT_MARKER_SIZE = 8;
		public const double DEFAULT_LINE_THICKNESS = 2;
		public double m_nMarkerSize = DEFAULT_MARKER_SIZE;
		public Brush m_oLayerBrush = Brushes.OrangeRed;
		public CLineData m_oLineData;

		public CLineLayer(CLineData oLineData)
		{
			m_oLineData = oLineData;
		}

		//Add a dot at where each point is.
		public virtual CResult RefreshLayerFromPoints()
		{
			try
			{
				Children.Clear();

				var oPolyline = CreateLineFromPoints(0, 0);
				oPolyline.Stroke = m_oLayerBrush;
				oPolyline.StrokeThickness = _GetLineThickness();

				foreach (var oPoint in m_oLineData.m_oPoints.OrderBy(o => o.m_nX))
					_AddPointToLayer(oPoint);

				return CResult.Success;
			}
			catch (Exception ex)
			{
				return CResult.FromException(ex);
			}
		}

		//keeps the line thickness constant on screen as the zoom changes
		protected virtual double _GetLineThickness()
		{
			return DEFAULT_LINE_THICKNESS * (1.0 / Zoom);
		}

		//create the polyline that shows a cross section. Assumes the layer already includes the points
		public virtual CResult RefreshLineFromPoints()
		{
			try
			{
				foreach (var oLine in Children.OfType<Polyline>().ToList())
					Children.Remove(oLine);

				var oPolyline = CreateLineFromPoints(0, 0);
				oPolyline.Stroke = m_oLayerBrush;
				oPolyline.StrokeThickness = _GetLineThickness();

				return CResult.Success;
			}
			catch (Exception ex)
			{
				return CResult.FromException(ex);
			}
		}

		public double Zoom
		{
			get { return (double) GetValue(ZoomProperty); }
			set { SetValue(ZoomProperty, value); }
		}

		public static void _OnZoomChanged(DependencyObject oObject, DependencyPropertyChangedEventArgs oArgs)
		{
			var oLayer = oObject as CLineLayer;
			oLayer._OnZoomChanged();
		}

		protected virtual void _OnZoomChanged()
		{
			double nScaleFactor = 1.0 / Zoom;

			//when zoomed out use the default size,
			//when zoomed in keep the markers a constant size on screen
			if (Zoom < 1.0)
				m_nMarkerSize = DEFAULT_MARKER_SIZE;
			else
				m_nMarkerSize = DEFAULT_MARKER_SIZE * nScaleFactor;

			RefreshLayerFromPoints();
		}

		//create a polyline using the list of points in the line
		public virtual Polyline CreateLineFromPoints(double nHorizontalOffset, double nVerticalOffset)
		{
			try
			{
				var oPolyline = new Polyline();
				oPolyline.StrokeStartLineCap = PenLineCap.Round;
				oPolyline.StrokeLineJoin = PenLineJoin.Round;
				oPolyline.IsHitTestVisible = false;
				oPolyline.StrokeEndLineCap = PenLineCap.Round;

				foreach (var oPoint in m_oLineData.m_oPoints.OrderBy(o => o.m_nX))
				{
					Point oPointTransformed = oPoint.AsPoint();
					oPointTransformed.X += nHorizontalOffset;
					oPointTransformed.Y += nVerticalOffset;
					oPolyline.Points.Add(oPointTransformed);
				}

				Children.Add(oPolyline);
				return oPolyline;
			}
			catch (Exception)
			{
				return null;
			}
		}

		//Add a new point to the existing line and its layer - used in modification when adding points
		//also used when refreshing the layer after undo/redo/modification
		protected virtual UIElement _AddPointToLayer(CPointData oPoint)
		{
			try
			{
				var oTicket = new CMarker();
				oTicket.DragDelta += _OnMarkerDragDelta;

				Children.Add(oTicket);
				Canvas.SetLeft(oTicket, oPoint.m_nX);
				oTicket.Width = m_nMarkerSize;
				oTicket.Height = m_nMarkerSize;
				oTicket.DragCompleted += _OnMarkerDragCompleted;
				Panel.SetZIndex(oTicket, m_nZIndexPoint);
				Canvas.SetTop(oTicket, oPoint.m_nY);
				oTicket.Margin = new Thickness(-m_nMarkerSize / 2, -m_nMarkerSize / 2, 0, 0); //Drag x,y controls are at top left
				oTicket.StrokeThickness = m_nMarkerSize * 0.75;
				oTicket.DragStarted += _OnMarkerDragStarted;

				if (oPoint.m_nType == POINTTYPE.LastPoint)
				{
					oTicket.Stroke = POINT_FOREGROUND_BRUSH;
				}
				else
				{
					oTicket.Stroke = LABEL_FOREGROUND_BRUSH;
					oTicket.Fill = LABEL_BACKGROUND_BRUSH;
					oTicket.Label = oPoint.m_sLabel;
				}

				oTicket.m_nPointID = oPoint.m_nPointID;
				
				return oTicket;
			}
			
			catch (Exception)
			{
				return null;
			}
		}
		
		//create a tooltip and show it in the app window, when drag starts
		protected virtual void _OnMarkerDragStarted(object sender, DragStartedEventArgs e)
		{
			m_oPopupMarkerDrag = new Popup();
			m_oPopupMarkerDrag.AllowsTransparency = true;
			m_oMarkerDragControl = new CPopupMarkerDrag();
			m_oMarkerDragControl.m_oMarker = sender as CMarker;
			m_oPopupMarkerDrag.Child = m_oMarkerDragControl;
			(CWpf.GetAncestor(this, typeof(CWpExtractLineData)) as CWpExtractLineData).m_oImageView.SaveControlsToFrame();
			m_oPopupMarkerDrag.IsOpen = true;

			_UpdateMarkerPopupPosition();
		}

		//update marker popup with new values
		protected virtual void _UpdateMarkerPopupPosition()
		{
			try
			{
				//make sure the dragging control has been measured
				//before its size is used for placing the popup
				if (Double.IsNaN(m_oMarkerDragControl.ActualHeight) || m_oMarkerDragControl.ActualHeight == 0)
					m_oMarkerDragControl.UpdateLayout();

				//get cursor within the canvas (reference)
				Point oPosition = Mouse.GetPosition(this);

				m_oPopupMarkerDrag.Placement = PlacementMode.Relative;
				//place the popup above the cursor
				m_oPopupMarkerDrag.VerticalOffset = oPosition.Y - DEFAULT_MARKER_SIZE / 2 - m_oMarkerDragControl.ActualHeight;
				//offset x so that cursor is not blocked by popup during dragging
				m_oPopupMarkerDrag.HorizontalOffset = oPosition.X + DEFAULT_MARKER_SIZE / 2;
				m_oPopupMarkerDrag.PlacementTarget = this;

				var oLines = m_oLineData.m_oPoints.OrderBy(p => p.m_nX).ToList();
				int nIndex = oLines.FindIndex(a => a.m_nPointID == m_oMarkerDragControl.m_oMarker.m_nPointID);
				
				if (nIndex == -1)
					return;

				CPointData oPrev = null, oNext = null;

				if (nIndex > 0)
					oPrev = oLines[nIndex - 1];

				CPointData oCurrent = oLines[nIndex];

				if (nIndex + 1 < oLines.Count)
					oNext = oLines[nIndex + 1];

				var oFrame = (CWpf.GetAncestor(this, typeof(CWpExtractLineData)) as CWpExtractLineData).m_oImageView.
					GetSelectedCrossSectionFrame();

				//get offset,elevation in data coordinates
				Point oCurrentData = CWpExtractLineData.TransformPixelToOffsetElevationPoint(oFrame.m_oData, oCurrent);

				m_oMarkerDragControl.m_oLabelOffsetValue.Content = oCurrentData.X.ToString("0.00");
				m_oMarkerDragControl.m_oLabelElevationValue.Content = oCurrentData.Y.ToString("0.00");

				string sSlopeLeft = "-";
				Point oPreviousData;

				//calculate slope
				//left point is less than current x
				if (oPrev != null)
				{
					//Transform the left point as well
					oPreviousData = CWpExtractLineData.TransformPixelToOffsetElevationPoint(oFrame.m_oData, oPrev);

					double nIntersectionAngleLeft = Math.Atan2(oCurrentData.Y - oPreviousData.Y,
						oCurrentData.X - oPreviousData.X);

					string sIntersectionAngleLeftDegrees = ((VerticalAngle)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Units.VerticalAngle).Format(VerticalAngleType.Degrees,
						nIntersectionAngleLeft, null, VerticalAngleType.Degrees);
					string sIntersectionAngleLeftSlope = ((VerticalAngle)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Units.VerticalAngle).Format(VerticalAngleType.Degrees,
						nIntersectionAngleLeft, null, VerticalAngleType.VerticalAngleSlope);

					sSlopeLeft = $"{sIntersectionAngleLeftDegrees} ({sIntersectionAngleLeftSlope})";
				}

				string sSlopeRight = "-";
				Point oNextData;

				if (oNext != null)
				{
					oNextData = CWpExtractLineData.TransformPixelToOffsetElevationPoint(oFrame.m_oData, oNext);

					double nIntersectionAngleRight = Math.Atan2(oNextData.Y - oCurrentData.Y,
						oNextData.X - oCurrentData.X);

					string sIntersectionAngleRightDegrees = ((VerticalAngle)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Units.VerticalAngle).Format(VerticalAngleType.Degrees,
						nIntersectionAngleRight, null, VerticalAngleType.Degrees);
					string sIntersectionAngleRightSlope = ((VerticalAngle)BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Units.VerticalAngle).Format(VerticalAngleType.Degrees,
						nIntersectionAngleRight, null, VerticalAngleType.VerticalAngleSlope);

					sSlopeRight = $"{sIntersectionAngleRightDegrees} ({sIntersectionAngleRightSlope})";
				}

				m_oMarkerDragControl.m_oLabelSlopeLeftValue.Content = sSlopeLeft;
				m_oMarkerDragControl.m_oLabelSlopeRightValue.Content = sSlopeRight;
			}
			catch (Exception)
			{
			}
		}

		//when drag is changing, we need to update the target and the line
		//also update point data from marker, as the dragging changes x and y of marker
		protected virtual void _OnMarkerDragDelta(object sender, DragDeltaEventArgs e)
		{
			try
			{
				var oMarker = sender as CMarker;
				double nLeft = Canvas.GetLeft(oMarker);
				nLeft += e.HorizontalChange;
				Canvas.SetLeft(oMarker, nLeft);

				double nTop = Canvas.GetTop(oMarker);
				nTop += e.VerticalChange;
				Canvas.SetTop(oMarker, nTop);

				//find the dragged point on the line and move it with the marker
				var oPoint = m_oLineData.m_oPoints.First(a => a.m_nPointID == oMarker.m_nPointID);
				oPoint.m_nX = nLeft;
				oPoint.m_nY = nTop;

				RefreshLineFromPoints();

				_UpdateMarkerPopupPosition();
			}
			catch (Exception)
			{
			}
		}

		//Way to say we are done draging - notify the canvas to switch back to non-dragging mode
		protected virtual void _OnMarkerDragCompleted(object sender, DragCompletedEventArgs e)
		{
			var oImageViewExtract = CWpf.GetAncestor(this, typeof(CImageViewExtract)) as CImageViewExtract;

			if (oImageViewExtract == null)
				return;

			oImageViewExtract.NotifyActiveLayerModified();
			RefreshLayerFromPoints();

			//make tooltip disappear
			m_oPopupMarkerDrag.Child = null;
			m_oMarkerDragControl = null;
			m_oPopupMarkerDrag.IsOpen = false;
			m_oPopupMarkerDrag = null;
		}

		//Methods which represent CGeometry operations
		public virtual void AddPoint(CPointData oNewPoint, bool bIsTransactionStart)
		{
			m_oLineData.AddPoint(oNewPoint, bIsTransactionStart);
		}

		public virtual void RemovePoint(Point oPoint, double nWithinRadius)
		{
			m_oLineData.RemovePoint(oPoint, nWithinRadius);
		}

		public virtual int GetPointIndex(Point oPoint)
		{
			return m_oLineData.GetPointIndex(oPoint);
		}

		public virtual void Undo()
		{
			m_oLineData.Undo();
		}

		public virtual void Redo()
		{
			m_oLineData.Redo();
		}

		public virtual void RemoveLastPoint()
		{
			m_oLineData.RemoveLastPoint();
		}

		internal double GetStreamingMarkerThreshold()
		{
			return m_nMarkerSize;
		}

		public static Brush LABEL_FOREGROUND_BRUSH = new SolidColorBrush(
			(Color) ColorConverter.ConvertFromString("#FFFFFF"));

		public static Brush LABEL_BACKGROUND_BRUSH = new SolidColorBrush(
			(Color) ColorConverter.ConvertFromString("#26579A"));

		public static Brush POINT_FOREGROUND_BRUSH = new SolidColorBrush(
			(Color) ColorConverter.ConvertFromString("#26579A"));

		static CLineLayer()
		{
			LABEL_FOREGROUND_BRUSH.Freeze();
			POINT_FOREGROUND_BRUSH.Freeze();
			LABEL_BACKGROUND_BRUSH.Freeze();
		}

		protected CPopupMarkerDrag m_oMarkerDragControl;
		protected Popup m_oPopupMarkerDrag;
	}
}
