using Borland.Delphi;

namespace SVODecls
{
	/// <summary>
	/// What a writing pass passes along to each object it writes (the file's version).
	/// </summary>
	[TUnitNameAttribute("SVODecls")]
	public class TSerializeOutInfo
	{
		public int FileVersion;
	}
}
