/*
 * Reports whether a control is embedded in a list control.
 */
namespace Brimeto.Sdk.UI
{
	public interface IListControlEmbeddableControl
	{
		bool ListControlEmbedded { get; }
	}
}
