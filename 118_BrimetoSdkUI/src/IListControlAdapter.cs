/*
 * A list control that is filled with key-value pairs and reports value changes through an
 * observable.
 */
using System;

namespace Brimeto.Sdk.UI
{
	public interface IListControlAdapter
	{
		void SetItems((string key, string value)[] getSuggestions);

		IObservable<string> ValueChangedObservable { get; }

		int SelectedIndex { get; set; }
		void FireValueChangedNow();
	}
}
