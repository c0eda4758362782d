/*
 * Combo box checklist over items of type T, with checked states reported through an observable and
 * an event.
 */
#region Namespaces

using System;
using System.Collections.Generic;

#endregion

namespace Brimeto.Sdk.UI
{
	public interface IComboboxChecklistControl<T>
	{
		string CheckedItemsString { get; }

		IObservable<IEnumerable<(T, bool? )>> ItemsAndIsCheckedStateObservable { get; }

		Action CreateNewItemAction { get; set; }

		event EventHandler ItemsIsCheckedStateChanged;
	}
}
