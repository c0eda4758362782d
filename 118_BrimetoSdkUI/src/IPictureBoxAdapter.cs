/*
 * A picture box with an image, mouse enter, leave and click actions, and get-only tooltip actions.
 */
using System;

namespace Brimeto.Sdk.UI
{
	public interface IPictureBoxAdapter
	{
		Brimeto.Sdk.UserInterfaces.IRasterBitmap Image { get; set; }

		Action OnMouseEnterAction { get; set; }

		Action OnMouseLeaveAction { get; set; }

		Action<CuiModifierKeys> OnMouseClickAction { get; set; }

		Action<string> SetToolTip { get; }
		Action RemoveAllToolTips { get; }
	}
}
