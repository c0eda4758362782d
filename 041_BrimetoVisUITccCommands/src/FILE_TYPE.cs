/*
 * Enumerates file kinds in two numbered ranges, starting at zero.
 */
namespace Brimeto.Vis.UI.TccCommands
{
	public enum FILE_TYPE
	{
		Unknown,
		GeoImage,
		SideCar,
		CyrarexProject,
		PRJ,
		Inventory,
		Snapshot,
		/// <summary>
		/// Numbering restarts at 100 here, so GePanorama equals 105.
		/// </summary>
		KmlContours = 100,
		KmlLayer,
		KmlGeneral,
		KmlGeoReference,
		GeoSnapshot,
		GePanorama
	}
}
