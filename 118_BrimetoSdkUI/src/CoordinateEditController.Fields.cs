using System;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Sdk.UI
{
	// The state behind properties whose fields no other part declares, and the transform its parts call that no part
	// holds.
	public partial class CoordinateEditController
	{
		private bool m_DisplayPointID;
		private bool m_ShowElevationIf3D;
		private bool m_UseVisualSnaps;
		private Point3D m_SnappedPoint = Point3D.Undefined;
		private bool m_OnlyAllowCursorInAnchorPointView;
		private bool m_AutoTabInGrid;
		private MouseInViewEventHandler m_MouseInViewDown;

		/// <summary>
		/// The transform a snapped or set point goes through before its values are stored: the point mapped by the UCS
		/// the transform override gives for the project, UCS and input method; none without an override or its UCS.
		/// </summary>
		private Func<Point3D, Point3D> TransformationHasProjectedProperties(IProject project, Matrix4D ucs, InputMethod inputMethod)
		{
			Matrix4D transform = m_AnchoredAtPointUCSRetrieverFunc?.Invoke(ucs, project, inputMethod);
			if (transform == null)
			{
				return null;
			}
			return point => transform.TransformPoint(point);
		}
		private MouseInViewEventHandler m_MouseInViewUp;
	}
}
