using System;

namespace Brimeto.Sdk.UI
{
	/// <summary>
	/// The interface for our Radio Button Adapter
	/// </summary>
	/// <remarks>
	/// Ideally, this would be what client code expects instead of any particular object, but at least for now the tooltips have to be implemented externally
	/// if implemented as this thing derived off the radio button itself.
	/// </remarks>
	public interface IRadioButtonAdapter: IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter, IHaveContent
	{
		/// <summary>
		/// Nullable, so it can hold an indeterminate state.
		/// </summary>
		bool? IsChecked { get; set; }
		/// <summary>
		/// Radio buttons that share a GroupName are mutually exclusive.
		/// </summary>
		string GroupName { get; set; }

		/// <summary>
		/// Callbacks for when the button becomes checked or unchecked.
		/// </summary>
		Action OnCheckedAction { get; set; }
		Action OnUnCheckedAction { get; set; }
	}
}
