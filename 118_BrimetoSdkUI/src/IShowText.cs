namespace Brimeto.Sdk.UI
{
	/// <summary>
	/// A control which has text displayed with it as part of its essence implements
	/// this interface to indicate that the text is an optional display.
	/// </summary>
	public interface IShowText
	{
		/// <summary>
		/// When false, the optional text is hidden.
		/// </summary>
		bool ShowText { get; set; }
	}
}
