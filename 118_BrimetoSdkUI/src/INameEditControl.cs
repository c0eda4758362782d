/*
 * A text-and-pick control that chooses an entity by name and serial number. Candidates are
 * narrowed by view types, type filters, excluded serials and a write-only validation callback.
 * Each filter set has add, remove and contains methods that return bool, and the excluded serials
 * can also be replaced all at once.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using Brimeto.Sdk.Interfaces.UI;

namespace Brimeto.Sdk.UI
{

	public interface INameEditControl: ICustomControl, IAllowCoordinateMouseInput, IAllowTextBoxInput, IMouseInputProperties, IAllowAnchorPointInput, IUseVisualSnaps
	{

		event EnterKeyPressedEventHandler EnterKeyPressed;

		/// <summary>
		/// Takes an input method, so the new name carries how it was entered.
		/// </summary>
		void SetSelectedName(string name, InputMethod inputMethod);

		string SelectedName { get; }

		uint SelectedSerial { get; }

		bool AutoSelect { get; set; }

		Color BackColorTextBox { get; set; }

		ICollection ViewTypes { get; }

		ICollection TypeFilters { get; }

		uint[] ExcludedSerials { get; }

		EntityValidationDelegate IsEntityValidCallback { set; }

		bool AddViewType(System.Type viewType);

		bool RemoveViewType(System.Type typeToRemove);

		bool ContainsViewType(System.Type typeContained);

		bool AddTypeFilter(System.Type typeToFilterBy);

		bool RemoveTypeFilter(System.Type typeToRemove);

		bool ContainsTypeFilter(System.Type typeContained);

		bool AddExcludedSerial(uint serial);
		
		bool RemoveExcludedSerial(uint serial);

		bool ContainsExcludedSerial(uint serial);

		void SetExcludedSerials(IEnumerable<uint> serials);
	}
}
