/*
 * A named item with a nullable, change-notifying checked state.
 */
using System.ComponentModel;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Sdk.UI
{
	public interface IIsCheckable : INotifyPropertyChanged, IName
	{
		bool? IsChecked { get; set; }
	}
}
