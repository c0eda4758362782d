using Borland.Delphi;

namespace SVOCoordinateSystemOptions
{
	/// <summary>
	/// The options a coordinate system is exported with: the CSIB version and whether the geoid
	/// model goes into the block. The unit's declaration is not in this part; it holds what the
	/// coordinate system unit reads.
	/// </summary>
	[TUnitNameAttribute("SVOCoordinateSystemOptions")]
	public class TSVOCoordinateSystemOptions
	{
		public TCSIBVersion CSIBVersion;

		public bool EmbedGeoidModel;
	}
}
