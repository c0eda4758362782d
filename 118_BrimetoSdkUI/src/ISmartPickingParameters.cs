/*
 * A smart-picking panel with visibility, picker type, disposal state, a combo-mode callback, and
 * show, hide and close methods.
 */
using Brimeto.Vce.Graphics;

namespace Brimeto.Sdk.UI
{
	public interface ISmartPickingParameters
	{
		bool Visible { get; set; }

		PickerType SelectedPickerType { get; set; }

		bool DisablePersistentUpdate { get; set; }

		bool IsDisposed { get; }

		System.Action ComboModeChangedAction { get; set; }

		void Hide();

		void Show();

		void Close();


	}
}
