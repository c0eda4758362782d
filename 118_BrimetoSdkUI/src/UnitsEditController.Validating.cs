namespace Brimeto.Sdk.UI
{
	// The handler UnitsEditController hangs on its validate adapter: validating the control parses pending text first.
	public partial class UnitsEditController<TUnitType>
	{
		private void ValidateValidatingActionHandler()
		{
			SynchronizeTextBox();
		}
	}
}
