using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
	/// <summary>
	/// This is a delegate for an event handler for cases where a value is changed.  This is for use
	/// by integrators that have a need for this behavior.
	/// </summary>
	/// <param name="sender">Producing System Object</param>
	/// <param name="e">Tunnel data</param>
	public delegate void ValueChangedEventHandler(object sender, ValueChangedEventArgs e);
}
