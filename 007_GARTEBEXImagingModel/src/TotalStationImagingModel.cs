/*
 * Groups camera parameters, station images, measurement areas, overlap, calculation point, known
 * points and station height; no list is initialized, so each starts null.
 */
using System.Collections.Generic;
using GARTEBEX.Imaging.Model.Geometry;
namespace GARTEBEX.Imaging.Model
{
	public sealed class TotalStationImagingModel : ImagingModelBase
	{
		public TotalStationCameraParameters TotalStationCameraModel { get; set; }

		public List<TotalStationImage> StationImages { get; set; }

		public List<MeasurementArea> MeasurementArea { get; set; }

		public double ImageOverlap { get; set; }

		public Point3D CalculationPoint { get; set; }

		public List<Point3D> KnownPoints { get; set; }

		public double StationHeight { get; set; }
	}
}
