namespace RATypes.Units
{
	/// <summary>
	/// The RATypes unit. Its source is not in this part; the units here only import it and use
	/// nothing from it, so it is empty.
	/// </summary>
	public sealed class RATypes
	{
	}
}
