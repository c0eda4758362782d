using System;
using Brimeto.Sdk.Interfaces.UI;
using Brimeto.Vce.Geometry;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Sdk.UI
{
	// The state the name-mangled parts of this class keep under their own names, which no part declares, and the
	// helpers they call that no part holds.
	public partial class CoordinateEditController
	{
		private bool aol;                       // DisplayPointID
		private bool aom;                       // ShowElevationIf3D
		private bool @as;                       // UseVisualSnaps
		private Point3D at = Point3D.Undefined; // SnappedPoint
		private bool au;                        // OnlyAllowCursorInAnchorPointView
		private bool av;                        // AutoTabInGrid
		private Brimeto.Vce.Units.CoordinateFormatProperties aw;
		private MouseInViewEventHandler an;     // MouseInViewUp

		/// <summary>Creates the picking parameters panel the first time it is asked for.</summary>
		private void h()
		{
			if (m_SmartPickingParameters == null)
			{
				m_SmartPickingParameters = m_SmartPickingParametersFunc?.Invoke();
			}
		}

		/// <summary>The UCS a snapped point is taken in: the anchored-at-point retriever's, else the one given.</summary>
		private Matrix4D ak(IProject project, Matrix4D ucs, InputMethod inputMethod)
		{
			return m_AnchoredAtPointUCSRetrieverFunc != null ? m_AnchoredAtPointUCSRetrieverFunc(ucs, project, inputMethod) : ucs;
		}

		/// <summary>Shows the message as the edit's status.</summary>
		private void al(string message)
		{
			m_CoordinateEditData.StatusMessage = message;
			UpdateDisplay();
		}
			private MouseInViewEventHandler ao;     // MouseInViewDown
}
}
