/*
 * Pairs a cursor point with the coordinate system it is expressed in and, when consistent, the
 * view that sent it. One constructor takes the system explicitly and drops the view if its spatial
 * container uses a different container serial or the view cannot be cast. The other derives the
 * system from the view's container and rejects views without one.
 */
using System;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
	public class MousePosition
	{
		private IViewSupportsCursor view;

		private Point3D vceMousePosition;

		private ICoordinateSystemDefinition coordinateSystem;

		public IViewSupportsCursor SendingView => view;

		public Point3D Position => vceMousePosition;

		public ICoordinateSystemDefinition CoordinateSystem => coordinateSystem;

		public MousePosition(IViewSupportsCursor view, Point3D position, ICoordinateSystemDefinition system)
		{
			if (system == null)
			{
				throw new ArgumentNullException("A coordinate system must be provided.");
			}
			if (view != null)
			{
				try
				{
					ISpacialContainer spacialContainer = (ISpacialContainer)((IRenderedModel)view).ViewContainer;
					// A null container keeps the view; only a container with a different serial
					// drops it.
					if (spacialContainer != null && spacialContainer.CoordinateSystemDefinition.ContainerSerial != system.ContainerSerial)
					{
						view = null;
					}
				}
				catch (InvalidCastException)
				{
					// A view that is not a rendered model with a spatial container is dropped
					// rather than rejected.
					view = null;
				}
			}
			this.view = view;
			coordinateSystem = system;
			vceMousePosition = position;
		}

		public MousePosition(IViewSupportsCursor view, Point3D position)
		{
			if (view == null)
			{
				throw new ArgumentNullException("No view provided for this mouse position");
			}
			try
			{
				ISpacialContainer spacialContainer = (ISpacialContainer)((IRenderedModel)view).ViewContainer;
				if (spacialContainer == null)
				{
					// This exception is not an InvalidCastException, so it passes through the
					// catch below to the caller.
					throw new NotSupportedException("This factory does not yet support non-spacial views.");
				}
				coordinateSystem = spacialContainer.CoordinateSystemDefinition;
				vceMousePosition = position;
				this.view = view;
			}
			catch (InvalidCastException thrownException)
			{
				throw new NotSupportedException("This factory does not yet support non-spacial views.", thrownException);
			}
		}
	}
}
