// The adjust-topsoil panel opens its groups as the user left them (the collapse and expand handlers keep the states in
// the topsoil stripping settings).
using Brimeto.Vce.Data.Construction.Settings;

namespace Takeoff.UI
{
	public partial class AdjustTopsoilUI
	{
		private void RestoreGroupStates()
		{
			ConstructionCommandsSettings.TopsoilStrippingReplacement settings = ConstructionCommandsSettings.ProvideObject(this.project).TopsoilStrippingReplacementSettings;
			this.m_ueBExplorerBar.Groups["m_teSelectEntities"].Expanded = !settings.SelectionCollapsed;
			this.m_ueBExplorerBar.Groups["m_teDigitizeSelect"].Expanded = !settings.DigitizeCollapsed;
		}
	}
}
