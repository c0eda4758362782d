/*
 * Exposes the current left-mouse mode as a readable, writable property.
 */
namespace Brimeto.Sdk.UI
{
    public interface ILeftMouseModeService
	{
		Brimeto.Vce.Graphics.LeftMouseModeType CurrentLeftMouseModeType { get; set; }
	}
}
