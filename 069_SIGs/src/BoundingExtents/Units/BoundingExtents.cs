namespace BoundingExtents.Units
{
	/// <summary>
	/// The BoundingExtents unit. Its routines are not in this part and the units here use none of
	/// them, so it holds only its type.
	/// </summary>
	public sealed class BoundingExtents
	{
	}
}
