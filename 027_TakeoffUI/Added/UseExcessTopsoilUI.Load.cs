// The use-excess-topsoil panel's load: it sets up its method converter and calls the helpers that fill it (the unit
// captions, the method list, the cleared site controls, the topsoil preview). It opens with the methods listed, constant
// depth chosen and the topsoil regions built.
using System;
using Brimeto.Vce.Gem;

namespace Takeoff.UI
{
	public partial class UseExcessTopsoilUI
	{
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			m_methodConverter = new TopsoilLandscapeDepthAdjustmentMethodTypeConverter();
			SetHeaderText();
			SetDestinationExcessMethod(TopsoilLandscapeDepthAdjustmentMethod.ConstantDepth);
			ClearSiteControls();
			CreateTopsoilPreview(m_surfaceLayerCategory);
		}
	}
}
