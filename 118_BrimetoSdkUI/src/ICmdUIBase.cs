/*
 * Exposes the clicked window, snapped entity, spatial container and snap mode for command UI.
 */
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI
{
	public interface ICmdUIBase
	{
		IViewSupportsCursor ClickWindow { get; }

		ISnapIn GetSnappedEntity();

		ISpacialContainer GetSpacialContainer();

		Brimeto.Vce.Interfaces.SnapIn.SnapMode SnappingMode { get; }
	}
}
