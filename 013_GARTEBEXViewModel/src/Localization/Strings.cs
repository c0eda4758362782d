namespace GARTEBEX.ViewModel.Localization
{
	/// <summary>
	/// The view model's localized strings, as a report file names them (under an alias it does not use);
	/// no member is read.
	/// </summary>
	public static class Strings
	{
	}
}
