/*
 * A property grid adapter that edits an array of selected objects and reports data errors.
 */
using System.ComponentModel;

namespace Brimeto.Sdk.UI
{
	public interface IPropertyGridOrigAdapter : IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter, IEmbeddableControlGridOrig, INotifyDataErrorInfo
	{
		object[] SelectedObjects { get; set; }
	}
}
