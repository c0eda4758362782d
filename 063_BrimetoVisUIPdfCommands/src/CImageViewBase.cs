/*
 * Provides a zoomable, pannable page view that hosts a page image on a canvas together with
 * cross-section frames, line overlays, a vector linework layer and a key points layer. Loading an
 * image sets the canvas size from the rotated image bounds and then fits the zoom. Every change of
 * the Zoom dependency property passes through _SetZoom, which clamps it to the zoom range and
 * resizes the view box. Selecting a frame first saves the previously selected frame's canvas
 * rectangle and raises events so handlers can store their own control values. Several virtual
 * methods do nothing or return defaults so derived views can add behaviour.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Xml;

using Brimeto.Vis.Model;
using Brimeto.Vis.UI.Core;

namespace Brimeto.Vis.UI.PdfCommands
{
	[ToolboxItem(false)]
	public partial class CImageViewBase : UserControl
	{
		#region Fields

		/// <summary>
		/// Last pointer position in scroll viewer coordinates, set when a middle or extra button
		/// goes down and moved forward on every pan step.
		/// </summary>
		protected Point m_oPointPanStart;
		protected CCrossSectionFrame m_oSelectedCrossSectionFrame;
		protected Point? m_oDragStartPoint;
		protected bool m_bIsDragging;
		/// <summary>
		/// Set while a page rotation animation runs so that a second RotatePage call is ignored
		/// until the first completes.
		/// </summary>
		protected bool m_bAnimationActive;
		protected Image m_oImage;
		protected CVectorLineworkLayer m_oVectorLineworkLayer;
		protected CKeyPointsLayer m_oKeyPointsLayer;
		protected CImageInfo m_oImageInfo;

		/// <summary>
		/// Margin subtracted from the viewport size by ZoomToFrame, so a zoomed frame leaves about
		/// 25 units free on each side.
		/// </summary>
		protected Size m_oZoomInset = new Size(50, 50);
		/// <summary>
		/// Bounds applied by _SetZoom to every zoom value; SetZoomRange replaces them.
		/// </summary>
		protected double ZoomMinimum = 0.1;
		protected double ZoomMaximum = 2;

		#endregion

		#region Constructors/Destructors

		public CImageViewBase()
		{
			// The canvas and scroll viewer are created by InitializeComponent, so handlers can
			// only be attached after it.
			InitializeComponent();

			m_oCanvas.MouseLeftButtonDown += _OnCanvasMouseLeftButtonDown;
			m_oCanvas.MouseRightButtonDown += _OnCanvasMouseRightButtonDown;
			m_oCanvas.MouseDown += _OnCanvasMouseDown;
			m_oCanvas.MouseMove += _OnCanvasMouseMove;
			m_oScrollViewer.EventMouseWheel += _OnMouseWheel;
		}

		#endregion

		#region Methods (Protected)

		protected virtual void _OnCanvasMouseMove(object sender, MouseEventArgs e)
		{
			// Panning only runs while the middle or either extra mouse button is held; plain moves
			// are ignored.
			if ((e.MiddleButton != MouseButtonState.Pressed) && (e.XButton1 != MouseButtonState.Pressed) && (e.XButton2 != MouseButtonState.Pressed)) return;

			Point oScrollPosition = Mouse.GetPosition(m_oScrollViewer);

			// The offset moves opposite to the pointer: moving the mouse 10 units right gives
			// nPanX of -10, reducing the horizontal offset by 10 so the content follows the
			// pointer.
			double nPanX = m_oPointPanStart.X - oScrollPosition.X;
			double nPanY = m_oPointPanStart.Y - oScrollPosition.Y;

			m_oScrollViewer.ScrollToHorizontalOffset(m_oScrollViewer.HorizontalOffset + nPanX);
			m_oScrollViewer.ScrollToVerticalOffset(m_oScrollViewer.VerticalOffset + nPanY);

			// Resetting the start point makes each move event apply only the distance since the
			// previous event.
			m_oPointPanStart = oScrollPosition;

			if (m_oKeyPointsLayer != null)
			{
				m_oKeyPointsLayer.UpdateKeyPointTarget();
			}
		}

		protected virtual void _OnCanvasMouseDown(object sender, MouseButtonEventArgs e)
		{
			if ((e.MiddleButton != MouseButtonState.Pressed) && (e.XButton2 != MouseButtonState.Pressed) && (e.XButton1 != MouseButtonState.Pressed)) return;

			// Records where panning starts in scroll viewer coordinates, matching the coordinates
			// used by _OnCanvasMouseMove.
			m_oPointPanStart = Mouse.GetPosition(m_oScrollViewer);
		}

		/// <summary>
		/// Zooms in or out by a factor of 1.2 per wheel step and then scrolls so the area under the
		/// pointer stays near the pointer.
		/// </summary>
		protected virtual void _OnMouseWheel(MouseWheelEventArgs oWheelArgs)
		{
			try
			{
				//Get the x position of the mouse 
				Point oBefore = Mouse.GetPosition(m_oCanvas);

				if (oWheelArgs.Delta > 0)
				{
					// For example, Zoom 1.0 becomes 1.2 on a forward step and about 0.833 on a
					// backward step, before clamping in _SetZoom.
					double nZoom = Zoom * 1.2;

					_SetZoom(nZoom);
				}
				else
				{
					double nZoom = Zoom / 1.2;

					_SetZoom(nZoom);
				}

				Point oAfter = Mouse.GetPosition(m_oScrollViewer);

				// Converts the earlier pointer position to zoomed coordinates with the new Zoom,
				// as a small 5 by 5 target kept at least 2 units from the origin.
				Rect oRenderedArea = new Rect(oBefore.X * Zoom, oBefore.Y * Zoom, 5, 5);
				oRenderedArea.X = Math.Max(oRenderedArea.X, 2);
				oRenderedArea.Y = Math.Max(oRenderedArea.Y, 2);

				// Shifts the target by a fraction of the viewport minus the pointer's viewport
				// position, so that ScrollToRect, which centres the rectangle, places the old
				// point back near the pointer.
				oRenderedArea.Offset((m_oScrollViewer.ActualWidth / 4.5) - oAfter.X, (m_oScrollViewer.ActualHeight / 4.5) - oAfter.Y);

				ScrollToRect(oRenderedArea);

				oWheelArgs.Handled = true;
				return;
			}
			catch (Exception /* oException */)
			{
			}
		}

		protected virtual void _OnCanvasMouseLeftButtonDown(object sender, MouseButtonEventArgs oMouseArgs)
		{
		}

		protected virtual void _OnCanvasMouseRightButtonDown(object sender, MouseButtonEventArgs oMouseArgs)
		{
		}

		/// <summary>
		/// Scrolls automatically while an adorner is dragged past the viewport edge, by 5 units
		/// horizontally and 33 vertically per call.
		/// </summary>
		protected virtual void _OnEventResizeAdorner(Rect oNewRect)
		{
			try
			{
				Point oScrollPosition = Mouse.GetPosition(m_oScrollViewer);

				if (oScrollPosition.X > m_oScrollViewer.ActualWidth) // See if the mouse is to the right of the scrollviewer
				{
					m_oScrollViewer.ScrollToHorizontalOffset(m_oScrollViewer.HorizontalOffset + 5);
				}

				if (oScrollPosition.Y > m_oScrollViewer.ActualHeight) // See if the mouse is below the scrollviewer
				{
					m_oScrollViewer.ScrollToVerticalOffset(m_oScrollViewer.VerticalOffset + 33);
				}

				if (oScrollPosition.X < 0)
				{
					m_oScrollViewer.ScrollToHorizontalOffset(m_oScrollViewer.HorizontalOffset - 5);
				}

				if (oScrollPosition.Y < 0)
				{
					m_oScrollViewer.ScrollToVerticalOffset(m_oScrollViewer.VerticalOffset - 33);
				}

				// Scrolling moves content under the key points layer, so its target is refreshed
				// after each step.
				if (m_oKeyPointsLayer != null)
				{
					m_oKeyPointsLayer.UpdateKeyPointTarget();
				}
			}
			catch (Exception /* oException */)
			{
			}
		}

		#endregion

		#region Cross Sections

		/// <summary>
		/// Adds a frame for the given data at its stored canvas rectangle and returns it, or
		/// returns null if any step throws.
		/// </summary>
		public virtual CCrossSectionFrame CreateCrossSectionFrame(CCrossSectionData oData)
		{
			try
			{
				CCrossSectionFrame oCrossSection = new CCrossSectionFrame(oData);

				oCrossSection.SetPosition(oData.m_oCanvasRect);

				// Binds the frame's zoom to this view's Zoom, so later zoom changes reach the
				// frame without further calls.
				var binding = new Binding(nameof(Zoom));
				binding.Source = this;

				// Z-index 1 keeps the frame above the image, which is added with the default index
				// of 0.
				Panel.SetZIndex(oCrossSection, 1);

				oCrossSection.SetBinding(CCrossSectionFrame.ZoomProperty, binding);

				m_oCanvas.Children.Add(oCrossSection);

				return oCrossSection;
			}
			catch (Exception /* oException */)
			{
				return null;
			}
		}

		/// <summary>
		/// Rectangles narrower or shorter than 30 units are ignored.
		/// </summary>
		public virtual void ZoomToRect(Rect oCanvasRect, Size oInset)
		{
			if (oCanvasRect.Width < 30 || oCanvasRect.Height < 30)
			{
				return;
			}

			// Uses the scale that makes the rectangle fit in both directions: a viewport of 800 by
			// 600, inset 50 by 50 and a 300 by 200 rectangle give 2.5 and 2.75, so 2.5 is chosen.
			double nScaleX = (m_oScrollViewer.ActualWidth - oInset.Width) / (oCanvasRect.Width);
			double nScaleY = (m_oScrollViewer.ActualHeight - oInset.Height) / (oCanvasRect.Height);
			double nScale = Math.Min(nScaleX, nScaleY);

			// The change callback clamps this value, so with the default maximum of 2 the line
			// below reads Zoom as 2, not 2.5.
			Zoom = nScale;

			Rect oRenderedArea = new Rect(oCanvasRect.X * Zoom, oCanvasRect.Y * Zoom, oCanvasRect.Width * Zoom, oCanvasRect.Height * Zoom);

			ScrollToRect(oRenderedArea);
		}

		public virtual void ZoomToFrame(CCrossSectionFrame oFrame)
		{
			if (oFrame == null)
			{
				return;
			}

			ZoomToRect(oFrame.GetPosition(), m_oZoomInset);
		}

		/// <summary>
		/// Centres the given rectangle, already in zoomed coordinates, in the viewport: a rectangle
		/// at left 1000 and width 200 in an 800-wide viewport gives an offset of 1000 - 300 = 700.
		/// </summary>
		public virtual void ScrollToRect(Rect oRect)
		{
			try
			{
				double nScrollX = oRect.Left - (m_oScrollViewer.ActualWidth - oRect.Width) / 2;
				m_oScrollViewer.ScrollToHorizontalOffset(nScrollX);

				double nScrollY = oRect.Top - (m_oScrollViewer.ActualHeight - oRect.Height) / 2;
				m_oScrollViewer.ScrollToVerticalOffset(nScrollY);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Removes every canvas child, including the image and all layers, and forgets the
		/// selection without saving its controls; the layer fields keep their values.
		/// </summary>
		public virtual void Reset()
		{
			m_oSelectedCrossSectionFrame = null;
			m_oCanvas.Children.Clear();
		}

		/// <summary>
		/// Loads the page image or its thumbnail onto the canvas and fits the view, returning a
		/// failed result if any step throws.
		/// </summary>
		public virtual CResult LoadImage(CImageInfo oImageInfo, bool bUseThumbnailImage)
		{
			try
			{
				// Deselecting first saves the current frame's controls while the old image info is
				// still in place.
				SelectCrossSectionFrame(null);

				m_oImageInfo = oImageInfo;

				string sImagePath = oImageInfo.GetImagePath();

				if (bUseThumbnailImage)
				{
					sImagePath = oImageInfo.GetThumbnailPath();
				}

				var oImageSource = CWpf.LoadImage(sImagePath);

				m_oImage = new Image();
				m_oImage.Source = oImageSource;

				// Only the full image is given the stored pixel size; a thumbnail keeps its
				// natural size.
				if (bUseThumbnailImage == false)
				{
					m_oImage.Width = oImageInfo.m_nImageWidth;
					m_oImage.Height = oImageInfo.m_nImageHeight;
				}

				// The image rotates about its top-left corner; UpdateExtents then measures the
				// rotated bounds.
				m_oImage.LayoutTransform = new RotateTransform(m_oImageInfo.m_nRotation, 0, 0);

				// The image is added without clearing the canvas, so callers use Reset first to
				// avoid stacking images.
				m_oCanvas.Children.Add(m_oImage);

				// The canvas size must be known before ZoomToFit, which divides the viewport size
				// by it.
				UpdateExtents();

				ZoomToFit();

				return CResult.Success;
			}
			catch (Exception oException)
			{
				return CResult.FromException(oException);
			}
		}

		public virtual void SetZoomRange(double nZoomMinimum, double nZoomMaximum)
		{
			ZoomMinimum = nZoomMinimum;
			ZoomMaximum = nZoomMaximum;
		}

		/// <summary>
		/// Chooses the largest zoom at which the whole canvas fits: an 800 by 600 viewport and a
		/// 1600 by 900 canvas give 0.5 and about 0.667, so 0.5, then clamped by _SetZoom.
		/// </summary>
		public virtual void ZoomToFit()
		{
			double nScaleX = m_oScrollViewer.ActualWidth / m_oCanvas.Width;
			double nScaleY = m_oScrollViewer.ActualHeight / m_oCanvas.Height;

			Zoom = Math.Min(nScaleX, nScaleY);
		}

		/// <summary>
		/// Sizes the canvas to the image's transformed bounds, so rotation is included: a 1000 by
		/// 500 image rotated 90 degrees gives a 500 by 1000 canvas.
		/// </summary>
		public virtual CResult UpdateExtents()
		{
			try
			{
				// Forces a layout pass so the new image has measured bounds to read.
				UpdateLayout();

				Rect oImageBounds = VisualTreeHelper.GetDescendantBounds(m_oImage);
				if (oImageBounds.IsEmpty)
				{
					return new CResult(WINERROR.E_FAIL, StrongTypedStringTable.CImageViewBase_FailedToDetermineImageBounds);
				}

				Rect oRect = m_oImage.TransformToAncestor(m_oCanvas).TransformBounds(oImageBounds);
				m_oCanvas.Width = oRect.Width;
				m_oCanvas.Height = oRect.Height;

				if (m_oVectorLineworkLayer != null)
				{
					m_oVectorLineworkLayer.Width = m_oCanvas.Width;
					m_oVectorLineworkLayer.Height = m_oCanvas.Height;
				}

				if (m_oKeyPointsLayer != null)
				{
					// The key points layer gets the unrotated image size and copies the image's
					// angle, expecting its LayoutTransform to be a RotateTransform as
					// LoadKeyPoints creates it.
					m_oKeyPointsLayer.Width = m_oImage.ActualWidth;
					m_oKeyPointsLayer.Height = m_oImage.ActualHeight;

					var transL = m_oKeyPointsLayer.LayoutTransform as RotateTransform;
					transL.Angle = (m_oImage.LayoutTransform as RotateTransform).Angle;
				}

				_UpdateViewBoxZoom();

				return CResult.Success;
			}
			catch (Exception oException)
			{
				return CResult.FromException(oException);
			}
		}

		/// <summary>
		/// Sizes the view box to the zoomed canvas, with VerticalStretch scaling the height only: a
		/// 500 by 1000 canvas at Zoom 0.5 and stretch 2 gives 250 by 1000.
		/// </summary>
		protected virtual void _UpdateViewBoxZoom()
		{
			m_oViewBox.Width = m_oCanvas.Width * Zoom;
			m_oViewBox.Height = m_oCanvas.Height * Zoom * VerticalStretch;
			m_oViewBox.Stretch = Stretch.Fill;
		}

		#region Page Rotation

		/// <summary>
		/// Adds the given angle to the stored page rotation and animates the image from the old to
		/// the new angle over 170 milliseconds.
		/// </summary>
		public virtual void RotatePage(double nRotation)
		{
			try
			{
				if (m_bAnimationActive)
				{
					return;
				}

				m_bAnimationActive = true;

				double nOldRotation = m_oImageInfo.m_nRotation;

				// The stored rotation changes at once, before the animation ends.
				m_oImageInfo.m_nRotation += nRotation;

				var oTransform = m_oImage.LayoutTransform as RotateTransform;
				if (oTransform == null)
				{
					oTransform = new RotateTransform(m_oImageInfo.m_nRotation, 0, 0);
					m_oImage.LayoutTransform = oTransform;
				}

				Duration oDuration = new Duration(TimeSpan.FromMilliseconds(170));
				DoubleAnimation oAnimation = new DoubleAnimation(nOldRotation, m_oImageInfo.m_nRotation, oDuration);
				oTransform.BeginAnimation(RotateTransform.AngleProperty, oAnimation);

				oAnimation.Completed += _OnRotateAnimationComplete;
			}
			catch (Exception /* oException */)
			{
				// Clears the guard so a failed start does not block later rotations.
				m_bAnimationActive = false;
			}
		}

		/// <summary>
		/// Called when the rotation animation ends; recomputes the canvas size for the new angle.
		/// </summary>
		protected virtual void _OnRotateAnimationComplete(object sender, EventArgs e)
		{
			m_bAnimationActive = false;
			UpdateExtents();
		}

		#endregion

		protected virtual void _SetZoom(double nZoom)
		{
			try
			{
				// Clamps into the current range, for example 3.0 becomes 2 and 0.05 becomes 0.1
				// with the defaults.
				if (nZoom < ZoomMinimum)
				{
					nZoom = ZoomMinimum;
				}
				else if (nZoom > ZoomMaximum)
				{
					nZoom = ZoomMaximum;
				}

				// Setting Zoom inside its own change callback fires the callback once more with
				// the clamped value, which then equals the current value and stops.
				Zoom = nZoom;

				_UpdateViewBoxZoom();
			}
			catch (Exception /* oException */)
			{
			}
		}

		#region DependencyProperties

		/// <summary>
		/// Defaults to 1.0; every change, including those coming through bindings, is routed to
		/// _SetZoom.
		/// </summary>
		public static readonly DependencyProperty ZoomProperty = DependencyProperty.Register(nameof(Zoom), typeof(double), typeof(CImageViewBase), new UIPropertyMetadata(1.0, new PropertyChangedCallback(_OnZoomChanged)));

		public double Zoom { get { return (double)GetValue(ZoomProperty); } set { SetValue(ZoomProperty, value); } }

		public static void _OnZoomChanged(DependencyObject oObject, DependencyPropertyChangedEventArgs oArgs)
		{
			(oObject as CImageViewBase)._SetZoom((double)oArgs.NewValue);
		}

		#endregion DependencyProperties

		#endregion

		#region Frames

		#region Event

		#region Selection

		/// <summary>
		/// Raised by SelectCrossSectionFrame with the old and new frame, either of which may be
		/// null.
		/// </summary>
		public delegate bool OnSelectedCrossSectionChanging(CCrossSectionFrame oOldFrame, CCrossSectionFrame oNewFrame);

		public event OnSelectedCrossSectionChanging EventSelectedCrossSectionChanged;

		#endregion

		#region Save Frame

		/// <summary>
		/// Raised while a frame's controls are saved; its result becomes the result of the save.
		/// </summary>
		public delegate CResult OnSaveControlsToFrame(CCrossSectionFrame oSelectedFrame);

		public event OnSaveControlsToFrame EventSaveControlsToFrame;

		#endregion

		#region FrameSize

		public delegate void OnFrameSizeChanged(CCrossSectionFrame oFrame);

		public event OnFrameSizeChanged EventFrameSizeChanged;

		#endregion

		#endregion

		#region Selection

		/// <summary>
		/// Changes the selected frame, or clears the selection when given null; selecting the frame
		/// that is already selected does nothing.
		/// </summary>
		public virtual void SelectCrossSectionFrame(CCrossSectionFrame oSelectedFrame)
		{
			try
			{
				if (m_oSelectedCrossSectionFrame == oSelectedFrame) return;

				if (m_oSelectedCrossSectionFrame != null)
				{
					// The frame being left is saved before handlers are told of the change.
					_SaveControlsToFrame(m_oSelectedCrossSectionFrame);
				}

				EventSelectedCrossSectionChanged?.Invoke(m_oSelectedCrossSectionFrame, oSelectedFrame);

				// Unselect all other frames.
				foreach (CCrossSectionFrame oFrame in GetAllFrames())
				{
					// Clears the selection flag on every frame on the canvas except the new one.
					if (oFrame != oSelectedFrame)
					{
						oFrame.IsSelected = false;
					}
				}

				// If a frame was selected, select it.
				if (oSelectedFrame != null && oSelectedFrame.IsSelected == false)
				{
					oSelectedFrame.IsSelected = true;
				}

				m_oSelectedCrossSectionFrame = oSelectedFrame;
			}
			catch (Exception /* oException */)
			{
			}
		}

		public virtual List<CCrossSectionFrame> GetAllFrames()
		{
			// Builds a new list on each call, so callers may change the canvas while iterating it.
			return m_oCanvas.Children.OfType<CCrossSectionFrame>().ToList();
		}

		public virtual CCrossSectionFrame GetSelectedCrossSectionFrame()
		{
			return m_oSelectedCrossSectionFrame;
		}

		/// <summary>
		/// Removes a frame, the line layers that refer to its data, and the frame's data from the
		/// image info.
		/// </summary>
		public virtual void DeleteCrossSectionFrame(CCrossSectionFrame oFrame)
		{
			try
			{
				CCrossSectionFrame oSelectedFrame = GetSelectedCrossSectionFrame();
				// Deselecting first saves the frame's controls before it leaves the canvas.
				if (oFrame == oSelectedFrame)
				{
					SelectCrossSectionFrame(null);
				}

				m_oCanvas.Children.Remove(oFrame);

				var oLineLayers = m_oCanvas.Children.OfType<CLineLayer>().Where(f => f.m_oLineData.m_oFrameData == oFrame.m_oData).ToList();
				foreach (var oLineLayer in oLineLayers)
				{
					m_oCanvas.Children.Remove(oLineLayer);
				}

				m_oImageInfo.DeleteFrame(oFrame.m_oData);
			}
			catch (Exception /* oException */)
			{
			}
		}

		#region Save Frame

		/// <summary>
		/// Saves the selected frame, or returns a failed result when no frame is selected.
		/// </summary>
		public virtual CResult SaveControlsToFrame()
		{
			CCrossSectionFrame oSelectedFrame = GetSelectedCrossSectionFrame();
			if (oSelectedFrame == null)
			{
				return new CResult(WINERROR.E_FAIL, StrongTypedStringTable.CImageViewBase_ErrorNoSelectedFrame);
			}

			CResult oResult = _SaveControlsToFrame(oSelectedFrame);
			if (oResult.Failed())
			{
				return oResult;
			}

			return CResult.Success;
		}

		/// <summary>
		/// Writes the frame's canvas rectangle into its data, then lets the save event handler add
		/// its own values and decide the result.
		/// </summary>
		protected virtual CResult _SaveControlsToFrame(CCrossSectionFrame oSelectedFrame)
		{
			try
			{
				SaveCanvasRect(oSelectedFrame);

				if (EventSaveControlsToFrame != null)
				{
					return EventSaveControlsToFrame(oSelectedFrame);
				}

				return CResult.Success;
			}
			catch (Exception oException)
			{
				return CResult.FromException(oException);
			}
		}

		public virtual void SaveCanvasRect(CCrossSectionFrame oSelectedFrame)
		{
			// Reads the position from the Canvas attached properties and the size from the frame
			// itself.
			oSelectedFrame.m_oData.m_oCanvasRect = new Rect(Canvas.GetLeft(oSelectedFrame), Canvas.GetTop(oSelectedFrame), oSelectedFrame.Width, oSelectedFrame.Height);
		}

		#endregion

		#region Load Frames

		/// <summary>
		/// Creates a frame for every cross section in the image info and fills its four grid values
		/// and label visibility.
		/// </summary>
		public virtual CResult LoadFramesFromImageInfo(bool bShowLabels, bool bShowSelection)
		{
			try
			{
				foreach (CCrossSectionData oCrossSectionData in m_oImageInfo.m_oCrossSections)
				{
					// If creation fails this is null, the next call on it throws, and the loop
					// ends with a failed result.
					CCrossSectionFrame oFrame = CreateCrossSectionFrame(oCrossSectionData);

					// The non-short-circuit & evaluates GetSelectedFrame on every pass, even when
					// bShowSelection is false.
					if ((oCrossSectionData == m_oImageInfo.GetSelectedFrame()) & bShowSelection)
					{
						SelectCrossSectionFrame(oFrame);
					}

					oFrame.SetValueLeft(oCrossSectionData.m_nGridLeft.GetValueAsString(), oCrossSectionData.m_nGridLeft.IsAssumedValue());
					oFrame.SetValueTop(oCrossSectionData.m_nGridTop.GetValueAsString(), oCrossSectionData.m_nGridTop.IsAssumedValue());
					oFrame.SetValueBottom(oCrossSectionData.m_nGridBottom.GetValueAsString(), oCrossSectionData.m_nGridBottom.IsAssumedValue());
					oFrame.SetValueRight(oCrossSectionData.m_nGridRight.GetValueAsString(), oCrossSectionData.m_nGridRight.IsAssumedValue());

					oFrame.ShowLabels(bShowLabels);
				}

				return CResult.Success;
			}
			catch (Exception oException)
			{
				return CResult.FromException(oException);
			}
		}

		#endregion

		#region Default Frame Size

		/// <summary>
		/// Stores the frame's width and height as the project default frame size and flushes the
		/// registry so the values are written.
		/// </summary>
		public virtual CResult SaveDefaultFrameSize(CCrossSectionFrame oFrame)
		{
			try
			{
				if (oFrame == null)
				{
					return new CResult(WINERROR.E_FAIL, StrongTypedStringTable.CImageViewBase_ErrorNoFrameToSave);
				}

				Rect oRect = oFrame.GetPosition();

				((CXmlRegistry)CProjectRegistry.Get()).Set<double>(CRegKeys.RK_DEFAULTFRAMESIZE, CRegValues.RV_DEFAULTFRAMESIZE_WIDTH, oRect.Width);
				((CXmlRegistry)CProjectRegistry.Get()).Set<double>(CRegKeys.RK_DEFAULTFRAMESIZE, CRegValues.RV_DEFAULTFRAMESIZE_HEIGHT, oRect.Height);
				((CXmlRegistry)CProjectRegistry.Get()).Flush();

				return CResult.Success;
			}
			catch (Exception oException)
			{
				return CResult.FromException(oException);
			}
		}

		/// <summary>
		/// Reads the stored default frame size; on any failure oSize is an empty Size and the
		/// failure is returned.
		/// </summary>
		protected virtual CResult GetDefaultFrameSize(out Size oSize)
		{
			try
			{
				// Starting value passed by reference to the registry read.
				var nWidth = 1.0;
				var oResult = ((CXmlRegistry)CProjectRegistry.Get()).Get<double>(CRegKeys.RK_DEFAULTFRAMESIZE, CRegValues.RV_DEFAULTFRAMESIZE_WIDTH, ref nWidth);
				if(oResult.Failed())
				{
					oSize = new Size();
					return oResult;
				}

				var nHeight = 1.0;
				oResult = ((CXmlRegistry)CProjectRegistry.Get()).Get<double>(CRegKeys.RK_DEFAULTFRAMESIZE, CRegValues.RV_DEFAULTFRAMESIZE_HEIGHT, ref nHeight);
				if (oResult.Failed())
				{
					oSize = new Size();
					return oResult;
				}

				oSize = new Size(nWidth, nHeight);

				return CResult.Success;
			}
			catch (Exception oException)
			{
				oSize = new Size();
				return CResult.FromException(oException);
			}
		}

		#endregion

		#endregion

		#region Misc

		public virtual Size GetZoomInset()
		{
			return m_oZoomInset;
		}

		#region Animation

		/// <summary>
		/// Skews the whole view from 0 to 5 degrees over 170 milliseconds about its top-right
		/// corner, then runs the callback and removes the transform.
		/// </summary>
		public virtual void AnimatePageFlip(Action oCallback)
		{
			try
			{
				SkewTransform oSkewTransform = new SkewTransform(0, 0, ActualWidth, 0);

				Duration oDuration = new Duration(TimeSpan.FromMilliseconds(170));

				DoubleAnimation oAnimation1 = new DoubleAnimation(0.0, 5.0, oDuration);

				oAnimation1.Completed += (s, e) =>
				{
					oCallback();
					RenderTransform = null;
				};

				oSkewTransform.BeginAnimation(SkewTransform.AngleXProperty, oAnimation1);
				RenderTransform = oSkewTransform;
			}
			catch (Exception)
			{
			}
		}

		#endregion

		#region Lines

		public virtual CResult LoadLineData(Brush oStroke, double nStrokeThickness)
		{
			try
			{
				// Removes existing line layers first so repeated calls do not add duplicates.
				foreach (CLineLayer oLineLayer in m_oCanvas.Children.OfType<CLineLayer>().ToList())
				{
					m_oCanvas.Children.Remove(oLineLayer);
				}

				foreach (CCrossSectionData oCrossSectionData in m_oImageInfo.m_oCrossSections)
				{
					foreach (CLineData oLineData in oCrossSectionData.m_oLineData)
					{
						// Each line of each cross section gets its own layer at the canvas origin.
						CLineLayer oLineLayer = new CLineLayer(oLineData);
						Canvas.SetLeft(oLineLayer, 0);
						Canvas.SetTop(oLineLayer, 0);

						var oLine = oLineLayer.CreateLineFromPoints(0, 0);
						oLine.IsHitTestVisible = false;
						oLine.Stroke = oStroke;
						oLine.StrokeThickness = nStrokeThickness;
						oLine.Opacity = 0.5;
						// The layer and its line ignore hit testing, so clicks pass through to the
						// frames beneath.
						oLineLayer.IsHitTestVisible = false;

						m_oCanvas.Children.Add(oLineLayer);

						var binding = new Binding(nameof(Zoom));
						binding.Source = this;

						Panel.SetZIndex(oLineLayer, 1);

						// Binds this view's Zoom to the layer through the ZoomProperty registered
						// on this class.
						oLineLayer.SetBinding(ZoomProperty, binding);
					}
				}

				return CResult.Success;
			}
			catch (Exception oException)
			{
				return CResult.FromException(oException);
			}
		}

		/// <summary>
		/// Shows the vector linework layer, building it from the image info's vector XML file on
		/// first use.
		/// </summary>
		public virtual CResult LoadPdfVectorData(bool bOpaqueBackground)
		{
			try
			{
				if (m_oVectorLineworkLayer != null)
				{
					// A hidden layer is only made visible again; the file is not read a second
					// time and the background is set only in this case.
					if (m_oVectorLineworkLayer.Visibility != Visibility.Visible)
					{
						m_oVectorLineworkLayer.Visibility = Visibility.Visible;
						m_oVectorLineworkLayer.SetVectorBackground(bOpaqueBackground);

						_EnableSelectedFrameHitTest(true);
					}

					return CResult.Success;
				}

				string sXmlFile = m_oImageInfo.GetVectorDataPath();
				if (File.Exists(sXmlFile) == false)
				{
					return new CResult(WINERROR.E_INVALIDARG, StrongTypedStringTable.CImageViewBase_ErrorPdfHasNoVectorData);
				}

				XmlDocument oDoc = new XmlDocument();
				// With no resolver, external resources referenced by the file are not fetched
				// while loading.
				oDoc.XmlResolver = null;
				oDoc.Load(sXmlFile);

				// The levels XML file has an extra InkCanvas root node, so the linework root is looked up below it:
				XmlNode oRootNode = oDoc.SelectSingleNode("wpf:InkCanvas/wpf:ArrayExtension/wpf:List/wpf:StackPanel");
				if (oRootNode == null)
				{
					return new CResult(WINERROR.E_INVALIDARG, StrongTypedStringTable.CImageViewBase_ErrorVectorLineworkInvalid);
				}

				// Create the vector linework layer and add it to the canvas
				CVectorLineworkLayer oVectorLayer = new CVectorLineworkLayer();
				Canvas.SetLeft(oVectorLayer, 0);
				Canvas.SetTop(oVectorLayer, 0);
				// The layer is rotated about the image centre, while the image rotates about its
				// top-left corner.
				oVectorLayer.Width = m_oImageInfo.m_nImageWidth;              // Set the width and height to that of the un-zoomed image
				oVectorLayer.Height = m_oImageInfo.m_nImageHeight;
				oVectorLayer.LayoutTransform = new RotateTransform(m_oImageInfo.m_nRotation, m_oImageInfo.m_nImageWidth / 2, m_oImageInfo.m_nImageHeight / 2);

				// Load the vector data
				CResult oResult = oVectorLayer.LoadPdfVectorData(this, m_oImageInfo, oRootNode);
				if (oResult.Failed())
				{
					return oResult;
				}

				// The field is set only after a successful load, so a failure leaves no layer on
				// the canvas.
				m_oVectorLineworkLayer = oVectorLayer;

				m_oCanvas.Children.Add(m_oVectorLineworkLayer);

				m_oVectorLineworkLayer.SetVectorBackground(bOpaqueBackground);

				_EnableSelectedFrameHitTest(true);

				return CResult.Success;
			}
			catch (Exception oException)
			{
				return CResult.FromException(oException);
			}
		}

		/// <summary>
		/// Does nothing and reports success in this class; it is called whenever vector data is
		/// shown or hidden.
		/// </summary>
		protected virtual CResult _EnableSelectedFrameHitTest(bool bEnable)
		{
			try
			{
				return CResult.Success;
			}
			catch (Exception oException)
			{
				return CResult.FromException(oException);
			}
		}

		/// <summary>
		/// Hides the vector layer but keeps it, so a later LoadPdfVectorData only shows it again.
		/// </summary>
		public virtual CResult HidePdfVectorData()
		{
			try
			{
				if (m_oVectorLineworkLayer != null)
				{
					m_oVectorLineworkLayer.Visibility = Visibility.Hidden;
				}

				_EnableSelectedFrameHitTest(false);

				return CResult.Success;
			}
			catch (Exception oException)
			{
				return CResult.FromException(oException);
			}
		}

		#endregion

		#region Keyboard

		/// <summary>
		/// Returns false to report the key as not handled; derived views override this.
		/// </summary>
		public virtual bool ProcessKeyDown(KeyEventArgs oKeyArgs)
		{
			return false;
		}

		public virtual bool ProcessKeyUp(KeyEventArgs oKeyArgs)
		{
			return false;
		}

		#endregion

		#region SnapFrame

		/// <summary>
		/// Identifies the corner of a frame being dragged; Unknown means no particular corner.
		/// </summary>
		public enum DRAGCORNER
		{
			Unknown = 0,
			TopLeft = 1,
			TopRight = 2,
			BottomLeft = 3,
			BottomRight = 4,
		}

		/// <summary>
		/// Snaps the frame to a key point only when the drag has finished, then raises
		/// EventFrameSizeChanged in every case.
		/// </summary>
		public virtual void NotifyFrameSizeChanged(CCrossSectionFrame oFrame, DRAGCORNER nDragCorner, bool bFinalMove)
		{
			if (bFinalMove == true)
			{
				_SnapFrameToKeyPoints(oFrame, nDragCorner);
			}

			if (EventFrameSizeChanged != null)
			{
				EventFrameSizeChanged(oFrame);
			}
		}

		/// <summary>
		/// Returns the requested corner of the frame's rectangle, or the origin for Unknown.
		/// </summary>
		protected virtual Point _GetFrameCorner(CCrossSectionFrame oFrame, DRAGCORNER nDragCorner)
		{
			Rect oFramePosition = oFrame.GetPosition();

			switch (nDragCorner)
			{
				case DRAGCORNER.TopLeft:
					return oFramePosition.TopLeft;
				case DRAGCORNER.TopRight:
					return oFramePosition.TopRight;
				case DRAGCORNER.BottomLeft:
					return oFramePosition.BottomLeft;
				case DRAGCORNER.BottomRight:
					return oFramePosition.BottomRight;
				default:
					return new Point(0, 0);
			}
		}

		//Snaps the frame position to the nearest edge of a keyPoint
		protected virtual void _SnapFrameToKeyPoints(CCrossSectionFrame oFrame, DRAGCORNER nDragCorner)
		{
			// Without a key points layer the frame is left exactly as it is.
			if (m_oKeyPointsLayer == null) return;
			
			Rect oFramePosition = oFrame.GetPosition();
			Point oPoint;

			switch (nDragCorner)
			{
				case DRAGCORNER.TopLeft:
				{
					var oPointResult = m_oKeyPointsLayer.GetKeyPointRelativeTo(oFramePosition.TopLeft, m_oCanvas);
					if (!oPointResult.HasValue) break;

					oPoint = oPointResult.Value;
					// Moves the top-left corner to the key point while the bottom-right stays put:
					// a frame at (100,100) sized 200 by 150 and a key point at (110,95) become
					// (110,95) sized 190 by 155.
					oFramePosition.Width -= oPoint.X - oFramePosition.X;
					oFramePosition.Height -= oPoint.Y - oFramePosition.Y;

					oPoint = oPointResult.Value;
					oFramePosition.X = oPoint.X;

					oPoint = oPointResult.Value;
					oFramePosition.Y = oPoint.Y;
					break;
				}
				case DRAGCORNER.TopRight:
				{
					var oPointResult = m_oKeyPointsLayer.GetKeyPointRelativeTo(oFramePosition.TopRight, m_oCanvas);
					if (!oPointResult.HasValue) break;

					oPoint = oPointResult.Value;
					// The right edge moves to the key point's X and the top edge to its Y, keeping
					// the left and bottom edges.
					oFramePosition.Width = oPoint.X - oFramePosition.X;

					oPoint = oPointResult.Value;
					oFramePosition.Height -= oPoint.Y - oFramePosition.Y;

					oPoint = oPointResult.Value;
					oFramePosition.Y = oPoint.Y;
					break;
				}
				case DRAGCORNER.BottomLeft:
				{
					var oPointResult = m_oKeyPointsLayer.GetKeyPointRelativeTo(oFramePosition.BottomLeft, m_oCanvas);
					if (!oPointResult.HasValue) break;

					oPoint = oPointResult.Value;
					// The bottom edge moves to the key point's Y and the left edge to its X,
					// keeping the top and right edges.
					oFramePosition.Height = oPoint.Y - oFramePosition.Y;

					oPoint = oPointResult.Value;
					oFramePosition.Width -= oPoint.X - oFramePosition.X;

					oPoint = oPointResult.Value;
					oFramePosition.X = oPoint.X;
					break;
				}
				case DRAGCORNER.BottomRight:
				{
					var oPointResult = m_oKeyPointsLayer.GetKeyPointRelativeTo(oFramePosition.BottomRight, m_oCanvas);
					if (!oPointResult.HasValue) break;

					oPoint = oPointResult.Value;
					// Only the size changes, so the top-left corner stays put.
					oFramePosition.Width = oPoint.X - oFramePosition.X;

					oPoint = oPointResult.Value;
					oFramePosition.Height = oPoint.Y - oFramePosition.Y;
					break;
				}
			}

			// Always written back; when no key point was found or the corner is Unknown the values
			// are unchanged.
			Canvas.SetLeft(oFrame, oFramePosition.X);
			Canvas.SetTop(oFrame, oFramePosition.Y);
			oFrame.Width = oFramePosition.Width;
			oFrame.Height = oFramePosition.Height;
		}


		#endregion

		#endregion

		#region Properties

		/// <summary>
		/// Scales the view box height relative to its width; defaults to 1.0.
		/// </summary>
		public double VerticalStretch
		{ get { return (double)GetValue(VerticalStretchProperty); } set { SetValue(VerticalStretchProperty, value); } }

		public static readonly DependencyProperty VerticalStretchProperty = DependencyProperty.Register(nameof(VerticalStretch), typeof(double), typeof(CImageViewBase), new UIPropertyMetadata(1.0, new PropertyChangedCallback(_OnIsValueAssumedChanged)));

		/// <summary>
		/// Resizes the view box whenever VerticalStretch changes.
		/// </summary>
		public static void _OnIsValueAssumedChanged(DependencyObject oObject, DependencyPropertyChangedEventArgs oArgs)
		{
			(oObject as CImageViewBase)._UpdateViewBoxZoom();
		}
		#endregion

		#region KeyPoints

		/// <summary>
		/// Removes both overlay layers and clears their fields, so the next load reads the vector
		/// file again.
		/// </summary>
		public virtual void ClearVectorData()
		{
			if (m_oVectorLineworkLayer != null)
			{
				m_oCanvas.Children.Remove(m_oVectorLineworkLayer);
				m_oVectorLineworkLayer = null;
			}
			if (m_oKeyPointsLayer != null)
			{
				m_oCanvas.Children.Remove(m_oKeyPointsLayer);
				m_oKeyPointsLayer = null;
			}
		}

		/// <summary>
		/// Unloads the key points layer completely, unlike HidePdfVectorData, which only hides its
		/// layer.
		/// </summary>
		public virtual CResult HideKeyPointsData()
		{
			try
			{
				if (m_oKeyPointsLayer == null) return CResult.Success;

				m_oKeyPointsLayer.Children.Clear();
				m_oCanvas.Children.Remove(m_oKeyPointsLayer);
				m_oKeyPointsLayer = null;

				return CResult.Success;
			}
			catch (Exception oException)
			{
				return CResult.FromException(oException);
			}
		}

		public virtual CResult LoadKeyPoints(bool bShowGridLines)
		{
			try
			{
				// Any existing key points layer is removed first, so only one exists at a time.
				HideKeyPointsData();

				string sXmlFile = m_oImageInfo.GetVectorDataPath();
				if (File.Exists(sXmlFile) == false)
				{
					return new CResult(WINERROR.E_INVALIDARG, StrongTypedStringTable.CImageViewBase_ErrorPdfHasNoVectorData);
				}

				var oDoc = new XmlDocument();
				oDoc.XmlResolver = null;
				oDoc.Load(sXmlFile);

				// The levels XML file has an extra InkCanvas root node, so the linework root is looked up below it:
				XmlNode oRootNode = oDoc.SelectSingleNode("wpf:InkCanvas/wpf:ArrayExtension/wpf:List/wpf:StackPanel");
				if (oRootNode == null)
				{
					return new CResult(WINERROR.E_INVALIDARG, StrongTypedStringTable.CImageViewBase_ErrorVectorLineworkInvalid);
				}

				CKeyPointsLayer oKeyPointsLayer = new CKeyPointsLayer();
				oKeyPointsLayer.Height = m_oImageInfo.m_nImageHeight;
				oKeyPointsLayer.Width = m_oImageInfo.m_nImageWidth;
				Canvas.SetLeft(oKeyPointsLayer, 0);
				Canvas.SetTop(oKeyPointsLayer, 0);
				// Rotated about the image centre, matching the vector linework layer.
				oKeyPointsLayer.LayoutTransform = new RotateTransform(m_oImageInfo.m_nRotation, m_oImageInfo.m_nImageWidth / 2, m_oImageInfo.m_nImageHeight / 2);

				// Load the key points
				CResult oResult = oKeyPointsLayer.LoadKeyPointsData(this,m_oImageInfo, oRootNode, bShowGridLines);
				if (oResult.Failed())
				{
					return oResult;
				}

				// The field and canvas are updated only after the key points load succeeds.
				m_oKeyPointsLayer = oKeyPointsLayer;

				m_oCanvas.Children.Add(m_oKeyPointsLayer);

				return CResult.Success;
			}
			catch (Exception oException)
			{
				return CResult.FromException(oException);
			}
		}
		#endregion

		/// <summary>
		/// Called when a frame drag begins; does nothing here and may be overridden.
		/// </summary>
		public virtual void FrameDragStarted(CCrossSectionFrame cCrossSectionFrame)
		{
		}

		/// <summary>
		/// Called when a frame drag ends; does nothing here and may be overridden.
		/// </summary>
		public virtual void FrameDragComplete(CCrossSectionFrame cCrossSectionFrame)
		{
		}

		#endregion
	}
}
