// 027's own missing member of the use-excess-topsoil panel: nothing set it up when it opened, so its method converter stayed
// unset and the helpers that fill it (the unit captions, the method list, the cleared site controls, the topsoil preview)
// had no caller. It opens with the methods listed, constant depth chosen and the topsoil regions built.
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
