using System;

namespace Brimeto.Sdk.UI
{
	/// <summary>
	/// for types that expect to handle mouse events
	/// </summary>
	public interface IMouseEventAdapter
	{
		/// <summary>
		/// implementors should provide for handling mouse down events
		/// </summary>
		Action<CuiModifierKeys> OnMouseDownAction { get; set; }

		/// <summary>
		/// implementors should provide mouse enter event handling
		/// </summary>
		Action OnMouseEnterAction { get; set; }

		/// <summary>
		/// implementors should provide mouse leave event handling
		/// </summary>
		Action OnMouseLeaveAction { get; set; }

		/// <summary>
		/// implementors should provide mouse click event handling
		/// </summary>
		Action<CuiModifierKeys> OnMouseClickAction { get; set; }

		/// <summary>
		/// implementors should provide mouse double click event handling
		/// </summary>
		Action<CuiModifierKeys> OnMouseDoubleClickAction { get; set; }

		/// <summary>
		/// implementors should provide mouse move eventy handling
		/// </summary>
		Action<System.Drawing.Point> OnMouseMoveAction { get; set; }
	}
}
