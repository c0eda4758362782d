using System.Collections;
using System.Drawing;
using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI
{
    /// <summary>
    /// Delegate to Programmatically triggering the system cursor
    /// </summary>
    /// <param name="viewCollection">Collection of Views</param>
    /// <param name="messagingView">View that made the call.</param>
    /// <param name="mousePosition">Location of the mouse</param>
    public delegate void ShowCursorHandler(ICollection viewCollection, IViewSupportsCursor messagingView, System.Drawing.Point mousePosition);

	/// <summary>
	/// Used by KeywordDrivenCommands
	/// </summary>
	public delegate string UseTypedInValueFuncDelegate(uint SerialNumber);
}
