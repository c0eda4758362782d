using Borland.Delphi;

namespace SVODecls
{
	/// <summary>
	/// What a reading pass passes along to each object it reads (the file's version).
	/// </summary>
	[TUnitNameAttribute("SVODecls")]
	public class TSerializeInInfo
	{
		public int FileVersion;
	}
}
