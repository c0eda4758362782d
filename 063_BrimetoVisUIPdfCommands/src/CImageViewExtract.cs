using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using System.IO;

using Pdf2Img;

using Brimeto.Sdk.Core;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.Utilities;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vis.Commands;
using Brimeto.Vis.Model;
using Brimeto.Vis.UI;
using Brimeto.Vis.UI.Core;
using Brimeto.Vis.UI.Extraction;

namespace Brimeto.Vis.UI.PdfCommands
{
	/// <summary>
	/// Overrides the CImageViewBase class with functionality to extract drawings and so forth.
	/// </summary>
	public class CImageViewExtract : CImageViewBase
	{
		#region Constants

		/// <summary>
		/// The maximum number of points allowed in the active line.
		/// </summary>
		public const int MAX_POINT_COUNT = 500;

		public delegate void OnActiveLayerModified(CLineLayer oLayer);
		#endregion
		#region Members

		/// <summary>
		/// Call this, to notify, that a point is removed or added to the active layer. 
		/// </summary>
		public event OnActiveLayerModified EventActiveLayerModified;

		#region Dependency properties

		#region AnimatedScrollOffset

		/// <summary>
		/// Bind to this dependency property to animate the scroll requests.
		/// </summary>
		public static readonly DependencyProperty AnimatedHorizontalScrollOffsetProperty = DependencyProperty.Register("AnimatedHorizontalScrollOffset", typeof(double), typeof(CImageViewBase), new FrameworkPropertyMetadata((double)0, new PropertyChangedCallback(_OnAnimatedHorizontalScrollOffsetChanged)));

		/// <summary>
		/// Gets or sets the animated horizontal scroll offset.
		/// </summary>
		public double AnimatedHorizontalScrollOffset
		{
			get { return (double)GetValue(AnimatedHorizontalScrollOffsetProperty); }
			set { SetValue(AnimatedHorizontalScrollOffsetProperty, value); }
		}

		/// <summary>
		/// Listens for change in AnimatedScrollOffset and notifies the linked ScrollViewer.
		/// </summary>
		private static void _OnAnimatedHorizontalScrollOffsetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			CImageViewExtract me = d as CImageViewExtract;

			me.m_oScrollViewer.ScrollToHorizontalOffset(me.AnimatedHorizontalScrollOffset);
		}

		#endregion AnimatedScrollOffset

		#region AnimatedVerticalScrollOffset

		/// <summary>
		/// Bind to this dependency property to animate the scroll requests.
		/// </summary>
		public static readonly DependencyProperty AnimatedVerticalScrollOffsetProperty = DependencyProperty.Register("AnimatedVerticalScrollOffset", typeof(double), typeof(CImageViewBase), new FrameworkPropertyMetadata((double)0, new PropertyChangedCallback(_OnAnimatedVerticalScrollOffsetChanged)));

		/// <summary>
		/// Gets or sets the animated vertical scroll offset.
		/// </summary>
		public double AnimatedVerticalScrollOffset
		{
			get { return (double)GetValue(AnimatedVerticalScrollOffsetProperty); }
			set { SetValue(AnimatedVerticalScrollOffsetProperty, value); }
		}

		/// <summary>
		/// Listens for change in AnimatedScrollOffset and notifies the linked ScrollViewer.
		/// </summary>
		private static void _OnAnimatedVerticalScrollOffsetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			CImageViewExtract me = d as CImageViewExtract;

			me.m_oScrollViewer.ScrollToVerticalOffset(me.AnimatedVerticalScrollOffset);
		}

		#endregion AnimatedVerticalScrollOffset

		#endregion Dependency properties
		
		/// <summary>
		/// Specifies whether auto-panning functionality is turned on while drawing lines.
		/// </summary>
		protected bool m_bEnableAutoPan;

		/// <summary>
		/// Specifies the couple of milliseconds the auto-pan animation should last.
		/// </summary>
		protected int m_nAutoPanAnimationTime;

		/// <summary>
		/// Specifies the horizontal percentage of the scroll region.
		/// </summary>
		/// <remarks> This region is a region on both sides of the viewable area. Any cursor in these regions will perform a scroll.</remarks>
		protected double m_nScrollRegionHorizontal;

		/// <summary>
		/// Specifies the vertical percentage of the scroll region.
		/// </summary>
		/// <remarks> This region is a region at the top and bottom of the viewable area. Any cursor in these regions will perform a scroll.</remarks>
		protected double m_nScrollRegionVertical;

		/// <summary>
		/// Specifies the horizontal percentage of the auto-pan scroll.
		/// </summary>
		protected double m_nAutoPanHorizontalScrollPercentage;

		/// <summary>
		/// Specifies the vertical percentage of the auto-pan scroll.
		/// </summary>
		protected double m_nAutoPanVerticalScrollPercentage;

		/// <summary>
		/// Record the id of the point which has been selected by right-click.
		/// </summary>
		protected Guid m_nSelectedMarkerID;

		/// <summary>
		/// Represents the "eraser" cursor used to remove points from the active layer.
		/// </summary>
		protected Cursor m_oCursorEraser;

		/// <summary>
		/// Represents the point used to display the context menu for points .
		/// </summary>
		protected Point m_oPointContextMenu;

		/// <summary>
		/// Specifies that the mouse button is pressed.
		/// </summary>
		protected bool m_bIsMouseDown;

		/// <summary>
		/// Represents the last active point used to monitor auto-pan scrolling.
		/// </summary>
		protected Point? m_oLastPoint;

		/// <summary>
		/// Specifies the active layer which is being worked on.
		/// </summary>
		protected CLineLayer m_oActiveLayer;

		#endregion Members

		#region Constructors
		public CImageViewExtract()
			: base()
		{
			m_bEnableAutoPan = true;
			m_nAutoPanAnimationTime = 200;
			m_nScrollRegionHorizontal = 0.025;
			m_nScrollRegionVertical = 0.025;
			m_nAutoPanHorizontalScrollPercentage = 0.00175;
			m_nAutoPanVerticalScrollPercentage = 0.00175;
			m_nSelectedMarkerID = Guid.Empty;

			((CXmlRegistry)CProjectRegistry.Get()).GetSet(CRegKeys.RK_DIGITIZATIONSETTINGS, CRegValues.RV_ENABLEAUTOPAN, ref m_bEnableAutoPan);
			((CXmlRegistry)CProjectRegistry.Get()).GetSet(CRegKeys.RK_DIGITIZATIONSETTINGS, CRegValues.RV_AUTOPAN_VERTICALSCROLLPERCENTAGE, ref m_nAutoPanVerticalScrollPercentage);
			((CXmlRegistry)CProjectRegistry.Get()).GetSet(CRegKeys.RK_DIGITIZATIONSETTINGS, CRegValues.RV_SCROLLREGION_VERTICAL, ref m_nScrollRegionVertical);
			((CXmlRegistry)CProjectRegistry.Get()).GetSet(CRegKeys.RK_DIGITIZATIONSETTINGS, CRegValues.RV_AUTOPAN_ANIMATIONTIME, ref m_nAutoPanAnimationTime);
			((CXmlRegistry)CProjectRegistry.Get()).GetSet(CRegKeys.RK_DIGITIZATIONSETTINGS, CRegValues.RV_SCROLLREGION_HORIZONTAL, ref m_nScrollRegionHorizontal);
			((CXmlRegistry)CProjectRegistry.Get()).GetSet(CRegKeys.RK_DIGITIZATIONSETTINGS, CRegValues.RV_AUTOPAN_HORIZONTALSCROLLPERCENTAGE, ref m_nAutoPanHorizontalScrollPercentage);

		}
		#endregion Constructors

		#region Methods

		/// <summary>
		/// Loads the key points and disables snapping on them.
		/// </summary>
		public override CResult LoadKeyPoints(bool bShowGridLines)
		{
			CResult oResult = base.LoadKeyPoints(bShowGridLines);

			// Disable snapping points
			if (m_oKeyPointsLayer != null)
				m_oKeyPointsLayer.IsSnappingEnabled = false;

			return oResult;
		}

		/// <summary>
		/// Re-enables snapping before a frame is moved or transformed.
		/// </summary>
		public override void FrameDragStarted(CCrossSectionFrame cCrossSectionFrame)
		{
			// Enable snapping points
			if (m_oKeyPointsLayer != null)
				m_oKeyPointsLayer.IsSnappingEnabled = true;

			base.FrameDragStarted(cCrossSectionFrame);
		}
		/// <summary>
		/// Removes the snap feature when a dragging of a frame is completed.
		/// </summary>
		public override void FrameDragComplete(CCrossSectionFrame cCrossSectionFrame)
		{
			base.FrameDragComplete(cCrossSectionFrame);

			// Disable snapping points
			if (m_oKeyPointsLayer != null)
				m_oKeyPointsLayer.IsSnappingEnabled = false;
		}

		/// <summary>
		/// Builds a cross-sectional line work layer from the supplied data.
		/// </summary>
		public virtual void SetActiveLine(CLineData oLine)
		{
			// Remove all existing cross-sectional line work layers, as only
			// one can be visible at a time.
			foreach (CLineLayer oLineLayer in m_oCanvas.Children.OfType<CLineLayer>().ToList())
				m_oCanvas.Children.Remove(oLineLayer);

			var oLayer = new CLineLayer(oLine);

			m_oCanvas.Children.Add(oLayer);
			Canvas.SetLeft(oLayer, 0);
			Canvas.SetTop(oLayer, 0);
			Panel.SetZIndex(oLayer, 120);

			oLayer.RefreshLayerFromPoints();

			var oBinding = new Binding("Zoom");
			oBinding.Source = this;
			oLayer.SetBinding(CLineLayer.ZoomProperty, oBinding);

			m_oActiveLayer = oLayer;

			UpdateCursor();
		}

		/// <summary>
		/// Returns the line data represented by this active layer.
		/// </summary>
		public virtual CLineLayer GetActiveLayer()
		{
			return m_oActiveLayer;
		}

		/// <summary>
		/// Updates the mouse cursor based on modifier state and key state.
		/// </summary>
		public virtual void UpdateCursor()
		{
			try
			{
				// A custom cursor is needed because the changes to mouse state are not
				// recognized until initiating a mouse movement.

				if (CKeyboard.IsControlKeyPressed() == true)
				{
					m_oCanvas.Cursor = GetEraserCursor();
					// using OverrideCursor because standard Cursor property seems to be ignored
					if (Mouse.LeftButton == MouseButtonState.Pressed)
					{
						Mouse.OverrideCursor = m_oCanvas.Cursor;
					}
					else
					{
						Mouse.OverrideCursor = null;
					}
					return;
				}
				else if (Mouse.LeftButton == MouseButtonState.Pressed)
				{
					m_oCanvas.Cursor = Cursors.Cross;
					// using OverrideCursor because standard Cursor property seems to be ignored
					Mouse.OverrideCursor = m_oCanvas.Cursor;
					return;
				}
				else if (CWpf.GetAncestor(
					CWpf.GetItemAtLocation<Ellipse>(this, Mouse.GetPosition(this)),
					typeof(CMarker)) is CMarker)
				{
					m_oCanvas.Cursor = Cursors.Hand;
				}
				else
				{
					m_oCanvas.Cursor = Cursors.Cross;
				}

				Mouse.OverrideCursor = null;
			}
			catch( Exception )
			{
			}
		}

		/// <summary>
		/// Called when the user moves the mouse cursor out of the bounds of this
		/// imaging control.
		/// </summary>
		protected override void OnMouseLeave(MouseEventArgs e)
		{
			Mouse.OverrideCursor = null;

			base.OnMouseLeave(e);
		}

		/// <summary>
		/// Builds a new eraser cursor from the embedded eraser image.
		/// </summary>
		protected virtual Cursor GetEraserCursor()
		{
			try
			{
				if (m_oCursorEraser != null)
					return m_oCursorEraser;

				System.IO.Stream oStream = Application.GetResourceStream(new Uri("Cursors/Eraser.cur", UriKind.Absolute)).Stream;
				m_oCursorEraser = new Cursor(oStream);

				if (m_oCursorEraser == null)
					// Use the standard cross hair cursor
					m_oCursorEraser = Cursors.Cross;

				return m_oCursorEraser;
			}
			catch (Exception)
			{
				return Cursors.Cross;
			}
		}

		/// <summary>
		/// Adds a point to the active line.
		/// </summary>
		protected override void _OnCanvasMouseLeftButtonDown(object sender, MouseButtonEventArgs oMouseArgs)
		{
			try
			{
				// This will give the ability to receive keyboard events.
				this.Focus();

				do
				{
					Point oPoint = Mouse.GetPosition(m_oCanvas);

					//Disable the linework adding when a slider is clicked.
					if (CWpf.GetAncestor(oMouseArgs.OriginalSource as DependencyObject, typeof(ScrollBar)) is ScrollBar)
						break;

					if (m_oActiveLayer == null)
						break;

					if (CKeyboard.IsShiftKeyPressed() == true)
					{
						CResult oCopyResult = (CWpf.GetAncestor(this, typeof(CWpExtractLineData)) as CWpExtractLineData).CopyLabelsFromPreviousCs(oPoint);
						if (oCopyResult.Failed() == true)
						{
							CMessageBox.ShowWarning(this, oCopyResult.m_sError);
							return;
						}

						m_oActiveLayer.RefreshLayerFromPoints();
						NotifyActiveLayerModified();
						break;
					}


					// Capture the mouse, such that we can record all movements
					this.CaptureMouse();

					// Mark that we will start drawing line.
					m_bIsMouseDown = true;

					Polyline oLinework = null;

					// Drop the current point that you are on so that you can keep drawing the
					// track.
					if (m_oVectorLineworkLayer != null)
					{
						//on PDF page press on linework begins the traking of the linework

						if (m_oVectorLineworkLayer.Visibility == Visibility.Visible)
						{
							Point mousePointPoly = oMouseArgs.GetPosition(m_oVectorLineworkLayer);

							oLinework = CWpf.GetItemAtLocation<Polyline>(m_oVectorLineworkLayer, mousePointPoly);
						}
					}

					if (CKeyboard.IsControlKeyPressed() == true)
					{
						m_oActiveLayer.RemovePoint(oPoint, _GetEraserSize());
						m_oActiveLayer.RefreshLayerFromPoints();
						NotifyActiveLayerModified();
						m_oLastPoint = new Point(0, 0);
						return;
					}

					if (oLinework != null)
					{
						GeneralTransform oTransform = m_oVectorLineworkLayer.TransformToAncestor(m_oCanvas);
						List<Point> oPoints = new List<Point>();

						foreach (Point point in oLinework.Points)
						{
							Point tranformedPoint = oTransform.Transform(point);
							oPoints.Add(tranformedPoint);
						}

						// Decimate the points to a reasonable number.
						List<Point> oReducedPoints = oPoints;

						double dEpsilon = 2;

						while (oReducedPoints.Count > 500)
						{
							// Reduce the number of point
							oReducedPoints = CPolyline.DouglasPeuckerReduction(oPoints, dEpsilon);
							dEpsilon *= 1.25;
						}

						bool bIsFirstAdd = true;

						for (int i = 0; i < oReducedPoints.Count; i++)
						{
							var oNewPoint = oReducedPoints[i];

							if (m_oActiveLayer.GetPointIndex(oPoint) < 0)
							{
								// Note: When loading linework, we don't want to refresh after each line segment,
								// but after a complete track.
								if (_AddPoint(oNewPoint, bIsFirstAdd, false) == false)
								{
									// Bail, let the track begin a new poly line
									_RedrawActiveLayer();
									return;
								}

								bIsFirstAdd = false;
							}
						}

						// All points added, re-draw the active layer
						_RedrawActiveLayer();
						return;
					}

					// Draw the current point
					_AddPoint(oPoint, true, true);
				}while (false);
			}
			catch (Exception )
			{
			}
		}

		/// <summary>
		/// Returns true if the vector data display is enabled
		/// </summary>
		public virtual bool IsVectorDataVisible()
		{
			// Determine current visibility
			if (m_oVectorLineworkLayer != null)
				return m_oVectorLineworkLayer.Visibility == Visibility.Visible;

			return false;
		}

		/// <summary>
		/// The tracking of the points and creation of the poly-lines.
		/// </summary>
		/// <param name="e">The argument which holds information about the point.</param>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			UpdateCursor();

			//Calculate the auto pan offsets.
			_UpdateScrollRegion(e);

			if (e.LeftButton != MouseButtonState.Pressed)
				return;

			if (this.IsMouseCaptured == false)
				return;

			if (m_bIsMouseDown == false)
				return;

			if (CWpf.GetAncestor(e.OriginalSource as DependencyObject, typeof(ScrollBar)) is ScrollBar)
				return;

			Point oPoint = e.GetPosition(m_oCanvas);

			if (CKeyboard.IsControlKeyPressed() == true)
			{
				m_oActiveLayer.RemovePoint(oPoint, _GetEraserSize());
				m_oActiveLayer.RefreshLayerFromPoints();
				NotifyActiveLayerModified();
				UpdateCursor();
				m_oLastPoint = new Point(0, 0);
				e.Handled = true;
				return;
			}

			if (m_oLastPoint.HasValue == true)
			{
				Vector oVector = oPoint - m_oLastPoint.Value;
				if (oVector.Length < m_oActiveLayer.GetStreamingMarkerThreshold())
					return;
			}


			_AddPoint(oPoint, false, true);

			e.Handled = true;
			UpdateCursor();
		}

		/// <summary>
		/// Will set the border lengths for their specific scroll regions.
		/// </summary>
		protected virtual void _UpdateScrollRegion(MouseEventArgs e)
		{
			if (m_bEnableAutoPan == false)
				return;

			//The current Mouse Position
			Point currentmousePosition = e.GetPosition(this);
			bool bScrollLeft = false;
			bool bScrollTop = false;
			bool bScrollRight = false;
			bool bScrollBottom = false;

			bScrollLeft = currentmousePosition.X < (ActualWidth * m_nScrollRegionHorizontal);
			bScrollTop = currentmousePosition.Y < (ActualHeight * m_nScrollRegionVertical);
			bScrollRight = currentmousePosition.X > (ActualWidth * (1 - m_nScrollRegionHorizontal));
			bScrollBottom = currentmousePosition.Y > (ActualHeight * (1 - m_nScrollRegionVertical));

			//No horizontal scrolling possible
			if (m_oScrollViewer.ScrollableWidth == 0)
			{
				bScrollLeft = false;
				bScrollRight = false;
			}

			//No vertical scrolling possible
			if (m_oScrollViewer.ScrollableHeight == 0)
			{
				bScrollBottom = false;
				bScrollTop = false;
			}

			//Left edge reached
			if (m_oScrollViewer.HorizontalOffset == 0)
			{
				bScrollLeft = false;
			}
		
			//Right edge reached
			if (m_oScrollViewer.HorizontalOffset >= m_oScrollViewer.ScrollableWidth)
			{
				bScrollRight = false;
			}

			//Top edge reached
			if (m_oScrollViewer.VerticalOffset == 0)
				bScrollTop = false;

			//Bottom edge reached
			if (m_oScrollViewer.VerticalOffset >= m_oScrollViewer.ScrollableHeight)
			{
				bScrollBottom = false;
			}

			_ShowScrollRegions(bScrollLeft, bScrollTop, bScrollRight, bScrollBottom);
		}

		/// <summary>
		/// Based on the whether the border should be displayed or not.
		/// </summary>
		protected virtual void _ShowScrollRegions(bool bScrollLeft, bool bScrollTop, bool bScrollRight, bool bScrollBottom)
		{
			EXTRACTION_DIRECTION extractionDirection = m_oActiveLayer.m_oLineData.GetExtractionDirection();

			if (bScrollLeft == true && extractionDirection == EXTRACTION_DIRECTION.LEFT)
			{
				m_oScrollRegionLeft.Visibility = Visibility.Visible;
				m_oScrollRegionLeft.Width = ActualWidth * m_nScrollRegionHorizontal;
			}
			else
			{
				m_oScrollRegionLeft.Visibility = Visibility.Collapsed;
			}

			if (bScrollTop == true)
			{
				m_oScrollRegionTop.Visibility = Visibility.Visible;
				m_oScrollRegionTop.Height = ActualHeight * m_nScrollRegionVertical;
			}
			else
			{
				m_oScrollRegionTop.Visibility = Visibility.Collapsed;
			}

			if (bScrollRight == true && extractionDirection == EXTRACTION_DIRECTION.RIGHT)
			{
				m_oScrollRegionRight.Visibility = Visibility.Visible;
				m_oScrollRegionRight.Width = ActualWidth * m_nScrollRegionHorizontal;
			}
			else
			{
				m_oScrollRegionRight.Visibility = Visibility.Collapsed;
			}

			if (bScrollBottom == true)
			{
				m_oScrollRegionBottom.Visibility = Visibility.Visible;
				m_oScrollRegionBottom.Height = ActualHeight * m_nScrollRegionVertical;
			}
			else
			{
				m_oScrollRegionBottom.Visibility = Visibility.Collapsed;
			}
		}

		/// <summary>
		/// Creates a new point with the given details.
		/// </summary>
		/// <param name="bIsTransactionStart">True to indicate the start of a new sequence of points.</param>
		/// <param name="bRedraw">True to indicate the display should be refreshed.</param>
		protected virtual bool _AddPoint(Point oPoint, bool bIsTransactionStart, bool bRedraw)
		{
			bool bResult = false;
			try
			{
				if (m_oActiveLayer.m_oLineData.m_oPoints.Count > MAX_POINT_COUNT)
				{
					CMessageBox.ShowWarning(this, string.Format(StrongTypedStringTable.CImageViewExtract_MaximumPointsExceeded, MAX_POINT_COUNT));
					return false;
				}

				var oNewPoint = new CPointData(oPoint, POINTTYPE.UNKNOWN, null);

				m_oLastPoint = oPoint;

				_FixVerticalMismatch(ref oNewPoint);

				m_oActiveLayer.AddPoint(oNewPoint, bIsTransactionStart);
				if (bRedraw == true)
					_RedrawActiveLayer();

				bResult = true;
			}
			catch (Exception )
			{
				bResult = true;
			}

			return bResult;
		}

		/// <summary>
		/// Fix the point if it breaks the horizontal monotonic rule for left or auto direction.
		/// </summary>
		/// <param name="oNewPoint">The new point being added.</param>
		protected virtual void _FixVerticalMismatch(ref CPointData oNewPoint)
		{
			//1. Check if forbidden line adding.
			if (m_oActiveLayer.m_oLineData.m_oPoints.Count < 2) //Points count - at least 2 points should be created BEFORE the frame validation.
				return;

			CPointData oPrevious = m_oActiveLayer.m_oLineData.m_oPoints[m_oActiveLayer.m_oLineData.m_oPoints.Count - 2];
			CPointData oLast = null;
			bool bIsFrameOnLeft = false;

			do
			{
				oLast = m_oActiveLayer.m_oLineData.m_oPoints[m_oActiveLayer.m_oLineData.m_oPoints.Count - 1];

				//2. Determine the direction of the last segment.
				bIsFrameOnLeft = oLast.m_nX - oPrevious.m_nX < 0;

				//3. Only points within the tiny marker size threshold are fixed.
				if (Math.Abs(oNewPoint.m_nX - oLast.m_nX) > m_oActiveLayer.m_nMarkerSize / 2)
					break;

				//4. For Left aligned.
				if (bIsFrameOnLeft == true && oNewPoint.m_nX >= oLast.m_nX)
				{
					//Prevent expanding - in this case it shrinks spearate points.
					if (m_oActiveLayer.m_oLineData.IsFirstPoint(oLast) == false)
						break;

					oNewPoint.m_nX = oLast.m_nX - 1;
					break;
				}

				//5. For Right aligned.
				if (bIsFrameOnLeft == false && oNewPoint.m_nX <= oLast.m_nX)
				{
					//Prevent expanding - in this case it shrinks spearate points.
					if (m_oActiveLayer.m_oLineData.IsLastPoint(oLast) == false)
						break;
					oNewPoint.m_nX = oLast.m_nX + 1;
					break;
				}
			} while (false);
		}

		/// <summary>
		/// Triggers a refresh of the active layer.
		/// </summary>
		protected virtual void _RedrawActiveLayer()
		{
			// Re-draw the points within the active layer
			m_oActiveLayer.RefreshLayerFromPoints();

			NotifyActiveLayerModified();
		}

		/// <summary>
		/// Displays the context menu for a frame text or for the points of the active layer.
		/// </summary>
		protected override void _OnCanvasMouseRightButtonDown(object sender, MouseButtonEventArgs oMouseArgs)
		{
			try
			{
				// This will give the ability to receive keyboard events.
				this.Focus();

				// Record the location used for labels added from the context menu
				m_oPointContextMenu = Mouse.GetPosition(m_oCanvas);

				// Display context menu for CBorderFrameText
				CBorderFrameText oFrameText = CWpf.GetItemAtLocation<CBorderFrameText>(this, Mouse.GetPosition(this));
				if (oFrameText != null)
				{
					_ShowOffsetFrameContextMenu(oFrameText);
					return;
				}

				// Determines whether user right-click on point (Vector).
				CMarker oMarker = CWpf.GetAncestor(
					CWpf.GetItemAtLocation<Ellipse>(this, Mouse.GetPosition(this)),
					typeof(CMarker)) as CMarker;

				if (oMarker != null)
				{
					// Record the point's ID whick will be used to delete corresponding point later by menu.
					m_nSelectedMarkerID = oMarker.m_nPointID;

					// Record the location of point
					m_oPointContextMenu.X = Canvas.GetLeft(oMarker);
					m_oPointContextMenu.Y = Canvas.GetTop(oMarker);
				}
				else  // Clear the point id, so the context menu will display.
					m_nSelectedMarkerID = Guid.Empty;

				// Do not display the context menu until a drawing is loaded.
				if (m_oActiveLayer == null)
					return;

				// Display the context menu
				_BuildContextMenu().IsOpen = true;
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Display the context menu for a CBorderFrameText.
		/// </summary>
		protected virtual void _ShowOffsetFrameContextMenu(CBorderFrameText oFrameText)
		{
			int nCurrentValue = 0;

			// Get the appropriate frame text data
			CCrossSectionFrame oFrame = CWpf.GetAncestor(oFrameText, typeof(CCrossSectionFrame)) as CCrossSectionFrame;
			CGridValue oFrameValue = oFrame.GetFrameText(oFrameText.FrameTextPosition);

			if (Double.IsNaN(oFrameValue.GetValueAsDouble()) == false)
			{
				ContextMenu oContextMenu = new ContextMenu();

				nCurrentValue = (int)oFrameValue.GetValueAsDouble();
				_AddMenuItemFromOffset(oFrameText, nCurrentValue, oContextMenu, 50);
				_AddMenuItemFromOffset(oFrameText, nCurrentValue, oContextMenu, 25);
				_AddMenuItemFromOffset(oFrameText, nCurrentValue, oContextMenu, 20);
				_AddMenuItemFromOffset(oFrameText, nCurrentValue, oContextMenu, 15);
				_AddMenuItemFromOffset(oFrameText, nCurrentValue, oContextMenu, 10);
				_AddMenuItemFromOffset(oFrameText, nCurrentValue, oContextMenu, 5);
				_AddMenuItemFromOffset(oFrameText, nCurrentValue, oContextMenu, 4);
				_AddMenuItemFromOffset(oFrameText, nCurrentValue, oContextMenu, 3);
				_AddMenuItemFromOffset(oFrameText, nCurrentValue, oContextMenu, 2);
				_AddMenuItemFromOffset(oFrameText, nCurrentValue, oContextMenu, 1);
				_AddMenuItemFromOffset(oFrameText, nCurrentValue, oContextMenu, 0);
				_AddMenuItemFromOffset(oFrameText, nCurrentValue, oContextMenu, -1);
				_AddMenuItemFromOffset(oFrameText, nCurrentValue, oContextMenu, -2);
				_AddMenuItemFromOffset(oFrameText, nCurrentValue, oContextMenu, -3);
				_AddMenuItemFromOffset(oFrameText, nCurrentValue, oContextMenu, -4);
				_AddMenuItemFromOffset(oFrameText, nCurrentValue, oContextMenu, -5);
				_AddMenuItemFromOffset(oFrameText, nCurrentValue, oContextMenu, -10);
				_AddMenuItemFromOffset(oFrameText, nCurrentValue, oContextMenu, -15);
				_AddMenuItemFromOffset(oFrameText, nCurrentValue, oContextMenu, -20);
				_AddMenuItemFromOffset(oFrameText, nCurrentValue, oContextMenu, -25);
				_AddMenuItemFromOffset(oFrameText, nCurrentValue, oContextMenu, -50);

				oContextMenu.IsOpen = true;
			}
		}


		protected virtual void _AddMenuItemFromOffset(CBorderFrameText oFrameText, int nCurrentValue, ContextMenu oContextMenu, int nOffset)
		{
			MenuItem oMenuItem = new MenuItem();
			oMenuItem.Tag = new COffsetMenuData(oFrameText, nOffset);
			oMenuItem.IsCheckable = true;

			if (nOffset == 0)
			{
				oMenuItem.Header = string.Format("{0} (current)", nCurrentValue + nOffset);
			}
			else
			{
				if (nOffset > 0)
					oMenuItem.Header = string.Format("{0} (+{1})", nCurrentValue + nOffset, nOffset);
				else
					oMenuItem.Header = string.Format("{0} ({1})", nCurrentValue + nOffset, nOffset);
			}

			oMenuItem.Click += _OnMenuFrameOffset;

			oContextMenu.Items.Add(oMenuItem);

			if (nOffset == 0)
			{
				oMenuItem.IsChecked = true;
				oMenuItem.FontWeight = FontWeights.Bold;
			}
		}

		protected class COffsetMenuData
		{
			public CBorderFrameText m_oFrameText;
			public int m_nOffset = 5;

			public COffsetMenuData(CBorderFrameText oFrameText, int nOffset)
			{
				m_oFrameText = oFrameText;
				m_nOffset = nOffset;
			}
		}

		/// <summary>
		/// Called from the frame offset context menu to move the frame position.
		/// </summary>
		protected virtual void _OnMenuFrameOffset(object sender, RoutedEventArgs e)
		{
			try
			{
				COffsetMenuData oData = (sender as MenuItem).Tag as COffsetMenuData;

				CCrossSectionFrame oFrame = CWpf.GetAncestor(oData.m_oFrameText, typeof(CCrossSectionFrame)) as CCrossSectionFrame;

				(CWpf.GetAncestor(this, typeof(CWpExtractLineData)) as CWpExtractLineData).OffsetFramePosition(oData.m_oFrameText.FrameTextPosition, oData.m_nOffset);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Build the context menu.
		/// </summary>
		protected virtual ContextMenu _BuildContextMenu()
		{
			ContextMenu oContextMenu = new ContextMenu();

			{	// Add menu item.
				MenuItem oMenuItem = new MenuItem();
				oMenuItem.Header = StrongTypedStringTable.CImageViewExtract_ManageLabelTypes;
				oMenuItem.Click += _OnMenuManageLabelTypes;

				oContextMenu.Items.Add(oMenuItem);

				// Add separator.
				oContextMenu.Items.Add(new Separator());
			}
			{	// Menu item to add label.
				// Get current label type from CProjectRegistry.
				string sLabels = "1/4 Bridge" + "\n" + CGridValue.STR_INVALIDVALUE;
				if (((CXmlRegistry)CProjectRegistry.Get()).Get<string>(CRegKeys.RK_LABELTYPES, CRegValues.RV_LABELTYPES, ref sLabels).Failed())
				{
					// Not found, store the default settings.
					((CXmlRegistry)CProjectRegistry.Get()).Set<string>(CRegKeys.RK_LABELTYPES, CRegValues.RV_LABELTYPES, sLabels);
					((CXmlRegistry)CProjectRegistry.Get()).Flush();
				}
				string[] sLabelStrs = sLabels.Split('\n');
				for (int i = 0; i < sLabelStrs.Length; i++)
				{
					string s = sLabelStrs[i];
					MenuItem oItem = new MenuItem();
					TextBlock tb=new TextBlock();
					tb.Text=s;					
					oItem.Header = tb;
					oItem.Tag = s;
					oItem.Click += _OnMenuAddLabel;
					oContextMenu.Items.Add(oItem);
				}
			}
			if (m_nSelectedMarkerID != Guid.Empty)
			{	// Menu item to delete point.
				// Add separator.
				oContextMenu.Items.Add(new Separator());

				{	// Add menu item.
					MenuItem oMenuItem = new MenuItem();
					oMenuItem.Header = StrongTypedStringTable.CImageViewExtract_DeletePoint;
					oMenuItem.Click += _OnMenuDeletePoint;

					oContextMenu.Items.Add(oMenuItem);
				}

				// Add separator.
				oContextMenu.Items.Add(new Separator());

				{	// Add menu item.
					MenuItem oMenuItem = new MenuItem();
					oMenuItem.Header = StrongTypedStringTable.CImageViewExtract_SpecifyOffsetAndElevation;
					oMenuItem.Click += _OnMenuSpecifyOffsetElevation;

					oContextMenu.Items.Add(oMenuItem);
				}
			}

			return oContextMenu;
		}

		/// <summary>
		/// Called from the context menu to show the manage label types dialog.
		/// </summary>
		protected virtual void _OnMenuManageLabelTypes(object sender, RoutedEventArgs e)
		{
			new CDlgManageLabelTypes() { Owner = CWpf.GetParentWnd(this) }.ShowDialog();
		}

		/// <summary>
		/// Called from context menu to specify offset and elevation of point.
		/// </summary>
		protected virtual void _OnMenuSpecifyOffsetElevation(object sender, RoutedEventArgs e)
		{
			CPointData oPointData = m_oActiveLayer.m_oLineData.m_oPoints.Where(o => o.m_nPointID == m_nSelectedMarkerID).FirstOrDefault();
			if (oPointData == null)
				return;

			CWpExtractLineData oWp = CWpf.GetAncestor(this, typeof(CWpExtractLineData)) as CWpExtractLineData;


			oWp.m_oImageView.SaveControlsToFrame();
			CCrossSectionFrame oFrame = oWp.m_oImageView.GetSelectedCrossSectionFrame();
			Point ptOffsetElevation = CWpExtractLineData.TransformPixelToOffsetElevationPoint(oFrame.m_oData, oPointData);
			CDlgEditPoint oDlgEdit = new CDlgEditPoint();
			oDlgEdit.Owner = CWpf.GetParentWnd(this);
			oDlgEdit.m_nOffset = ptOffsetElevation.X;
			oDlgEdit.m_nElevation = ptOffsetElevation.Y;

			if (!oDlgEdit.ShowDialog())
				return;

			// Update the pixel value.
			Point ptNew;
			CResult oResult = CWpExtractLineData.TransformOffsetElevationToPixel(oFrame.m_oData, oDlgEdit.m_nOffset, oDlgEdit.m_nElevation, out ptNew);
			if (oResult.Failed() == true)
			{
				CMessageBox.ShowError(this, oResult.m_sError);
				return;
			}
			// Update the data.
			oPointData.m_nX = ptNew.X;
			oPointData.m_nY = ptNew.Y;
			_RedrawActiveLayer();
		}

		protected virtual void _OnMenuDeletePoint(object sender, RoutedEventArgs e)
		{
			// Delete point in the points data.
			m_oActiveLayer.m_oLineData.RemovePoint(m_nSelectedMarkerID);
			// Refresh the display.
			_RedrawActiveLayer();
		}

		/// <summary>
		/// Add a label at oPointContextMenu.
		/// </summary>
		protected virtual void _OnMenuAddLabel(object oSender, RoutedEventArgs oEventArgs)
		{
			try
			{
				if (m_oActiveLayer.m_oLineData.m_oPoints.Count > MAX_POINT_COUNT)
				{
					CMessageBox.ShowWarning(this, string.Format(StrongTypedStringTable.CImageViewExtract_MaximumPointsExceeded, MAX_POINT_COUNT));
					return;
				}

				MenuItem oMenuItem = oSender as MenuItem;
				if (oMenuItem == null)
					return;

				// Delete point if selected
				if (m_nSelectedMarkerID != Guid.Empty)
					m_oActiveLayer.m_oLineData.RemovePoint(m_nSelectedMarkerID);

				// Add special label point.
				AddLabel(m_oPointContextMenu, oMenuItem.Tag as string, POINTTYPE.LABEL, true);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Add a special point with label.
		/// </summary>
		/// <param name="sLabel">The label.</param>
		/// <returns>The result.</returns>
		public virtual CResult AddLabel(Point oPoint, string sLabel, POINTTYPE nPointType, bool bRefreshLayer)
		{
			try
			{
				var oNewPoint = new CPointData(oPoint, nPointType, sLabel);

				m_oActiveLayer.AddPoint(oNewPoint, true);

				if (bRefreshLayer == true)
				{
					// Re-draw the points within the active layer
					m_oActiveLayer.RefreshLayerFromPoints();
					NotifyActiveLayerModified();
				}
			}
			catch (Exception ex)
			{
				return CResult.FromException(ex);
			}

			return CResult.Success;
		}

		/// <summary>
		/// Notifies external listeners that the line data may have been modified via the 
		/// active line layer.
		/// </summary>
		public virtual void NotifyActiveLayerModified()
		{
			// Notify listeners that the active layer has been modified
			if (EventActiveLayerModified != null)
				EventActiveLayerModified(m_oActiveLayer);
		}

		/// <summary>
		/// Returns the size to use for line eraser, depending on the mouse cursor used.
		/// </summary>
		protected virtual double _GetEraserSize()
		{
			if (CKeyboard.IsControlKeyPressed() == true)
				return m_oActiveLayer.m_nMarkerSize / 1.5;

			return m_oActiveLayer.m_nMarkerSize / 8;
		}

		/// <summary>
		/// Ends the drawing, releases the mouse and auto-pans if necessary.
		/// </summary>
		protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
		{
			m_bIsMouseDown = false;

			this.ReleaseMouseCapture();

			_ScrollIfNecessary();

			base.OnMouseLeftButtonUp(e);
		}

		/// <summary>
		/// Animates the horizontal scroll position to the given offset.
		/// </summary>
		protected virtual CResult _AnimateScrollToX(double nHorizontalOffset, double nAnimationTime)
		{
			try
			{
				double nDifference = nHorizontalOffset - m_oScrollViewer.HorizontalOffset;

				DoubleAnimationUsingKeyFrames oAnimation = new DoubleAnimationUsingKeyFrames();

				Storyboard.SetTarget(oAnimation, m_oScrollViewer);
				Storyboard.SetTargetProperty(oAnimation, new PropertyPath("AnimatedHorizontalScrollOffset"));

				LinearDoubleKeyFrame oScrollOffsetKeyFrame = new LinearDoubleKeyFrame();
				oScrollOffsetKeyFrame.Value = m_oScrollViewer.HorizontalOffset;
				oScrollOffsetKeyFrame.KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(0));

				oAnimation.KeyFrames.Add(oScrollOffsetKeyFrame);

				LinearDoubleKeyFrame oScrollOffsetKeyFrame1 = new LinearDoubleKeyFrame();
				oScrollOffsetKeyFrame1.KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(nAnimationTime * 0.25));
				oScrollOffsetKeyFrame1.Value = m_oScrollViewer.HorizontalOffset + nDifference * 0.25;
				oAnimation.KeyFrames.Add(oScrollOffsetKeyFrame1);

				LinearDoubleKeyFrame oScrollOffsetKeyFrame2 = new LinearDoubleKeyFrame();
				oScrollOffsetKeyFrame2.KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(nAnimationTime * 0.5));
				oScrollOffsetKeyFrame2.Value = m_oScrollViewer.HorizontalOffset + nDifference * 0.5;
				oAnimation.KeyFrames.Add(oScrollOffsetKeyFrame2);

				LinearDoubleKeyFrame oScrollOffsetKeyFrame3 = new LinearDoubleKeyFrame();
				oScrollOffsetKeyFrame3.KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(nAnimationTime * 0.75));
				oScrollOffsetKeyFrame3.Value = m_oScrollViewer.HorizontalOffset + nDifference * 0.75;
				oAnimation.KeyFrames.Add(oScrollOffsetKeyFrame3);

				LinearDoubleKeyFrame oScrollOffsetKeyFrame4 = new LinearDoubleKeyFrame();
				oScrollOffsetKeyFrame4.KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(nAnimationTime * 0.9));
				oScrollOffsetKeyFrame4.Value = m_oScrollViewer.HorizontalOffset + nDifference * 0.95;
				oAnimation.KeyFrames.Add(oScrollOffsetKeyFrame4);

				LinearDoubleKeyFrame oScrollOffsetKeyFrame5 = new LinearDoubleKeyFrame();
				oScrollOffsetKeyFrame5.KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(nAnimationTime));
				oScrollOffsetKeyFrame5.Value = m_oScrollViewer.HorizontalOffset + nDifference;
				oAnimation.KeyFrames.Add(oScrollOffsetKeyFrame5);

				this.BeginAnimation(CImageViewExtract.AnimatedHorizontalScrollOffsetProperty, oAnimation);
			}
			catch (Exception oException)
			{
				return CResult.FromException(oException);
			}

			return CResult.Success;
		}

		/// <summary>
		/// Animates the vertical scroll position to the given offset.
		/// </summary>
		protected virtual CResult _AnimateScrollToY(double nVerticalOffset)
		{
			try
			{
				double nDifference = nVerticalOffset - m_oScrollViewer.VerticalOffset;

				DoubleAnimationUsingKeyFrames oAnimation = new DoubleAnimationUsingKeyFrames();

				Storyboard.SetTarget(oAnimation, m_oScrollViewer);
				Storyboard.SetTargetProperty(oAnimation, new PropertyPath("AnimatedVerticalScrollOffset"));

				LinearDoubleKeyFrame oScrollOffsetKeyFrame = new LinearDoubleKeyFrame();
				oScrollOffsetKeyFrame.Value = m_oScrollViewer.VerticalOffset;
				oScrollOffsetKeyFrame.KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(0));
				oAnimation.KeyFrames.Add(oScrollOffsetKeyFrame);

				LinearDoubleKeyFrame oScrollOffsetKeyFrame1 = new LinearDoubleKeyFrame();
				oScrollOffsetKeyFrame1.KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(m_nAutoPanAnimationTime * 0.25));
				oScrollOffsetKeyFrame1.Value = m_oScrollViewer.VerticalOffset + nDifference * 0.25;
				oAnimation.KeyFrames.Add(oScrollOffsetKeyFrame1);

				LinearDoubleKeyFrame oScrollOffsetKeyFrame2 = new LinearDoubleKeyFrame();
				oScrollOffsetKeyFrame2.KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(m_nAutoPanAnimationTime * 0.5));
				oScrollOffsetKeyFrame2.Value = m_oScrollViewer.VerticalOffset + nDifference * 0.5;
				oAnimation.KeyFrames.Add(oScrollOffsetKeyFrame2);

				LinearDoubleKeyFrame oScrollOffsetKeyFrame3 = new LinearDoubleKeyFrame();
				oScrollOffsetKeyFrame3.KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(m_nAutoPanAnimationTime * 0.75));
				oScrollOffsetKeyFrame3.Value = m_oScrollViewer.VerticalOffset + nDifference * 0.75;
				oAnimation.KeyFrames.Add(oScrollOffsetKeyFrame3);

				LinearDoubleKeyFrame oScrollOffsetKeyFrame4 = new LinearDoubleKeyFrame();
				oScrollOffsetKeyFrame4.KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(m_nAutoPanAnimationTime * 0.9));
				oScrollOffsetKeyFrame4.Value = m_oScrollViewer.VerticalOffset + nDifference * 0.95;
				oAnimation.KeyFrames.Add(oScrollOffsetKeyFrame4);

				LinearDoubleKeyFrame oScrollOffsetKeyFrame5 = new LinearDoubleKeyFrame();
				oScrollOffsetKeyFrame5.KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(m_nAutoPanAnimationTime));
				oScrollOffsetKeyFrame5.Value = m_oScrollViewer.VerticalOffset + nDifference;
				oAnimation.KeyFrames.Add(oScrollOffsetKeyFrame5);

				this.BeginAnimation(CImageViewExtract.AnimatedVerticalScrollOffsetProperty, oAnimation);
			}
			catch (Exception oException)
			{
				return CResult.FromException(oException);
			}

			return CResult.Success;
		}

		protected virtual void _ScrollIfNecessary()
		{
			if (m_bEnableAutoPan == false)
				return;

			Point oPoint = Mouse.GetPosition(m_oScrollViewer);

			double nScrollRegionHorizontalValue = m_oScrollViewer.ActualWidth * m_nScrollRegionHorizontal;
			double nScrollRegionVerticalValue = m_oScrollViewer.ActualHeight * m_nScrollRegionVertical;

			EXTRACTION_DIRECTION extractionDirection = m_oActiveLayer.m_oLineData.GetExtractionDirection();

			double nHorizontalScrollOffsetValue = m_oScrollViewer.ActualWidth * m_nAutoPanHorizontalScrollPercentage;
			double nVerticalScrollOffsetValue = m_oScrollViewer.ActualHeight * m_nAutoPanVerticalScrollPercentage;

			if (extractionDirection == EXTRACTION_DIRECTION.RIGHT && oPoint.X > (m_oScrollViewer.ActualWidth - nScrollRegionHorizontalValue))
			{
				double nOffsetValue = m_oScrollViewer.HorizontalOffset - nHorizontalScrollOffsetValue;
				nOffsetValue = Math.Min(m_oScrollViewer.ScrollableWidth, nOffsetValue);
				_AnimateScrollToX(m_oScrollViewer.HorizontalOffset + nHorizontalScrollOffsetValue, m_nAutoPanAnimationTime);
			}

			if (extractionDirection == EXTRACTION_DIRECTION.LEFT && oPoint.X < (nScrollRegionHorizontalValue))
			{
				double nOffsetValue = m_oScrollViewer.HorizontalOffset - nHorizontalScrollOffsetValue;
				nOffsetValue = Math.Max(nOffsetValue, 0);

				_AnimateScrollToX(nOffsetValue, m_nAutoPanAnimationTime);
			}

			if (oPoint.Y > m_oScrollViewer.ActualHeight - nScrollRegionVerticalValue)
			{
				double nOffsetValue = m_oScrollViewer.VerticalOffset - nVerticalScrollOffsetValue;
				nOffsetValue = Math.Min(m_oScrollViewer.ScrollableHeight, nOffsetValue);

				_AnimateScrollToY(m_oScrollViewer.VerticalOffset + nVerticalScrollOffsetValue);
			}

			if (oPoint.Y < (nScrollRegionVerticalValue))
			{
				double nOffsetValue = m_oScrollViewer.VerticalOffset - nVerticalScrollOffsetValue;
				nOffsetValue = Math.Max(nOffsetValue, 0);

				_AnimateScrollToY(nOffsetValue);
			}
		}

		/// <summary>
		/// Called when the mouse capture is lost; ends the drawing.
		/// </summary>
		protected override void OnLostMouseCapture(MouseEventArgs e)
		{
			m_bIsMouseDown = false;

			base.OnLostMouseCapture(e);
		}

		/// <summary>
		/// Marks the key as handled when it was processed by this view.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs oKeyArgs)
		{
			if (ProcessKeyDown(oKeyArgs) == true)
			{
				oKeyArgs.Handled = true;
				return;
			}
			base.OnKeyDown(oKeyArgs);
		}

		/// <summary>
		/// Handles removal of the last point, undo and redo on the active layer.
		/// </summary>
		public override bool ProcessKeyDown(KeyEventArgs oKeyArgs)
		{
			if (base.ProcessKeyDown(oKeyArgs) == true)
				return true;

			UpdateCursor();

			if (oKeyArgs.Key == Key.Delete || oKeyArgs.Key == Key.Back)
			{
				m_oActiveLayer.RemoveLastPoint();
				m_oActiveLayer.RefreshLayerFromPoints();
				NotifyActiveLayerModified();
				return true;
			}

			if (oKeyArgs.Key == Key.Z)
			{
				if (CKeyboard.IsControlKeyPressed() == true)
				{
					m_oActiveLayer.Undo();
					m_oActiveLayer.RefreshLayerFromPoints();
					NotifyActiveLayerModified();
					return true;
				}
			}

			if (oKeyArgs.Key == Key.Y)
			{
				if (CKeyboard.IsControlKeyPressed() == true)
				{
					m_oActiveLayer.Redo();
					m_oActiveLayer.RefreshLayerFromPoints();
					NotifyActiveLayerModified();
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Returns true if the vector data is turned on
		/// </summary>
		/// <returns><c>true</c>, if showing vector data was ised, <c>false</c> otherwise.</returns>
		public virtual bool IsShowingVectorData()
		{
			if (m_oVectorLineworkLayer != null)
				return m_oVectorLineworkLayer.Visibility == Visibility.Visible;

			return false;
		}

		#endregion Methods
	}
}
