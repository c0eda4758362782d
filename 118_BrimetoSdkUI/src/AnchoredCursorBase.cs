using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;

using Point=Brimeto.Vce.Geometry.Point3D;
using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI
{
	/// <summary>
	/// This is a base class for cursors which are anchored at a position (1 or 2 points).
	/// </summary>
	public abstract class AnchoredCursorBase : GdiCursorBase
	{
        /// <summary>
        /// Null means the cursor is unanchored, and every draw then falls back to DrawUnanchored.
        /// </summary>
        private MousePosition m_anchor;
        /// <summary>
        /// Stays Point.Undefined until a subclass sets it; while undefined, the anchor's own
        /// position is used as the start of the trailing line.
        /// </summary>
        private Point m_referencePoint;

		public AnchoredCursorBase(MousePosition anchorPoint, IInputSettings inputSettings, IServiceProvider serviceProvider = null)
			: base(inputSettings, serviceProvider)
		{
            m_anchor = anchorPoint;
            m_referencePoint = Point.Undefined;
		}

        protected MousePosition Anchor
		{
			get
			{
				return m_anchor;
			}
		}

        protected Point ReferencePoint
		{
			get
			{
				return m_referencePoint;
			}
			set
			{
				m_referencePoint = value;
			}
		}

        /// <summary>
        /// Order matters here: the anchor is checked for null and for a usable position first, then
        /// for a matching container serial, and only then projected. Every failure ends in a simple
        /// draw rather than an exception.
        /// </summary>
        protected override void GenerateDrawingInstructions(ICollection viewCollection, IViewSupportsCursor messagingView, System.Drawing.Point mousePosition)
		{
			// If the cursor is not anchored, just perform the simple behavior.

			if ( Anchor == null )
			{
				DrawUnanchored(messagingView, mousePosition);
				return;
			}

			// Fetch the anchor position, verifying that it is either 3d or 2d.

			Vce.Geometry.Point3D	anchorPosition;

			// A 3D anchor skips this block. A position that is neither 3D nor 2D cannot be
			// projected, so the cursor is drawn unanchored.
			if ( Anchor.Position.Is3D == false )
			{
				anchorPosition = Anchor.Position;

				if ( anchorPosition.Is2D == false)
				{
					DrawUnanchored(messagingView, mousePosition);
					return;
				}
			}

			// If the container serial on the cursor's coordinate system does not
			// match the container serial of the view's coordinate system, then just
			// perform the simple behavior.

			uint messagingViewContainerSerial = 0;

			IRenderedModel messagingRenderedView = messagingView as IRenderedModel;

			if ( messagingRenderedView != null )
			{
				ISpacialContainer messagingViewContainer = messagingRenderedView.ViewContainer as ISpacialContainer;

				if ( messagingViewContainer != null )
				{
					messagingViewContainerSerial = messagingViewContainer.CoordinateSystemDefinition.ContainerSerial;
				}

			} // end of if rendered 2D view

			// A view that is not a rendered spacial container keeps serial 0, so it only counts as
			// compatible when the anchor's serial is also 0.
			if ( Anchor.CoordinateSystem.ContainerSerial != messagingViewContainerSerial )
			{
				DrawIncompatible(messagingView, mousePosition);
				return;
			}

			anchorPosition = Anchor.Position;

			// Fetch the 2D position of the anchor and convert it to the view's
			// necessary space.  If the view is not projected in 2D or we have
			// been requested to use a reference point instead of the actual anchor,
			// verify that the reference point is 2D.

			// Although this only works for 2D views, we perform this step before
			// we handle the 2D view since the anchor may be incompatible and we
			// would have to convert it to 3D space anyway to initiate the UI loop.

			IViewBase messagingViewBase = messagingView as IViewBase;
			bool anchorPositionIs3D = anchorPosition.Is3D;

			if ( messagingViewBase != null )
			{
				// Views that cannot project to 2D and get a 2D anchor draw nothing at all, since
				// no branch handles that case.
				if ( messagingViewBase.Supports2DProjection || anchorPositionIs3D )
				{
					// anchorPosition is reused to hold the reference point, which may be
					// Undefined, and is tested just below.
					anchorPosition = ReferencePoint;

                    Point messagingAnchorPosition;
                    if (anchorPosition.IsUndefined == false)
                        // if the reference point is given, use it for showing the pen path
                        messagingAnchorPosition = messagingViewBase.ConvertProjectToPage(anchorPosition);
                    else
                        // if it's not given, use the point picked previously
					messagingAnchorPosition = messagingViewBase.ConvertProjectToPage(Anchor.Position);

					// Draw the cursor on both the anchoring view and the current view.

					try
					{
						// The checked casts throw on page coordinates outside the int range, for
						// example a projected X of 3e9. The catch then skips only this line, and
						// the sending view is still drawn.
						System.Drawing.Point anchorPosition2d = checked(new System.Drawing.Point((int)messagingAnchorPosition.X, (int)messagingAnchorPosition.Y));
						DrawAnchored(messagingView, anchorPosition2d, mousePosition);
					}
					catch ( OverflowException )
					{
					}

					// The line is mirrored into the view where the anchor was picked, but only
					// when that is a different 2D projection whose control is still alive. Drawing
					// on a disposed control would fail.
					if ((Anchor.SendingView != null) && (Anchor.SendingView is I2DProjection) && (messagingView != Anchor.SendingView) && (!Anchor.SendingView.CursorDisplayControl.IsDisposed))
					{
						I2DProjection anchorProjector = (I2DProjection)Anchor.SendingView;
						Point anchorPagePosition = anchorProjector.ConvertProjectToPage(Anchor.Position);
						// The mouse pixel is taken back into project space with depth 0 and then
						// projected into the anchor's view, so both views show the same
						// project-space segment.
						Point cursorProjectPosition = messagingViewBase.ConvertPageToProject(new Point(mousePosition.X, mousePosition.Y, 0.0));

						Point cursorPagePosition = anchorProjector.ConvertProjectToPage(cursorProjectPosition);

						try
						{
							System.Drawing.Point anchorPage2d = checked(new System.Drawing.Point((int)anchorPagePosition.X, (int)anchorPagePosition.Y));
							System.Drawing.Point cursorPage2d = checked(new System.Drawing.Point((int)cursorPagePosition.X, (int)cursorPagePosition.Y));

							// Note that we are drawing partial lines here if there is something in the
							// project space which is crunched by the third dimension of the drawing space.
							DrawAnchored(Anchor.SendingView, anchorPage2d, cursorPage2d);
						}
						catch ( OverflowException )
						{
						}

					}

				} // end of 2D supported view

			} // end of view base test

		}

		/// <summary>
		/// Defaults to the unanchored drawing; override this to show a different shape when the
		/// anchor's coordinate system does not match the view's.
		/// </summary>
		protected virtual void DrawIncompatible(IViewSupportsCursor view, System.Drawing.Point mousePosition)
		{
			DrawUnanchored(view, mousePosition);
		}

		protected abstract void DrawUnanchored(IViewSupportsCursor view, System.Drawing.Point mousePosition);
		protected abstract void DrawAnchored(IViewSupportsCursor view, System.Drawing.Point anchor, System.Drawing.Point end);
	}
}
