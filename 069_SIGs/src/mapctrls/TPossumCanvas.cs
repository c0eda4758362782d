using Borland.Delphi;

namespace mapctrls
{
	/// <summary>
	/// The canvas maps are drawn with. Its declaration is not in this part; the map unit only
	/// holds one in a private field, so it adds nothing to the VCL canvas.
	/// </summary>
	[TUnitName("mapctrls")]
	public class TPossumCanvas : Borland.Vcl.TCanvas
	{
	}
}
