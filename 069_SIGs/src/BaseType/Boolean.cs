using Borland.Delphi;

namespace BaseType
{
	/// <summary>
	/// The BaseType unit's own two-valued flag, stored in one byte.
	/// </summary>
	[TUnitName("BaseType")]
	public enum Boolean : byte
	{
		False,
		True
	}
}
