/*
 * A button adapter that exposes a settable click action.
 */
using System;

namespace Brimeto.Sdk.UI
{
	public interface ISmartPickButtonAdapter
	{
		Action OnClickAction { get; set; }
	}
}
