/*
 * Line-style picker options: by-block and by-layer entries, plus a starting directory.
 */
namespace Brimeto.Sdk.UI
{
	public interface ILineStylePickerControl 
	{
		bool IncludeByBlockLineStyle { get; set; }
		bool IncludeByLayerLineStyle { get; set; }
		string InitialDirectory { get; set; }
	}
}
