using System;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Sdk.UI
{
	// The state the name-mangled parts of this class keep under their own names, which no part declares, and the
	// transform its parts call that no part holds.
	public partial class CoordinateEditController
	{
		private bool aol;                       // DisplayPointID
		private bool aom;                       // ShowElevationIf3D
		private bool @as;                       // UseVisualSnaps
		private Point3D at = Point3D.Undefined; // SnappedPoint
		private bool au;                        // OnlyAllowCursorInAnchorPointView
		private bool av;                        // AutoTabInGrid
		private MouseInViewEventHandler an;     // MouseInViewDown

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
		private MouseInViewEventHandler ao;     // MouseInViewUp
	}
}
