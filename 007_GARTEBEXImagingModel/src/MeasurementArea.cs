/*
 * Holds a horizontal angle, vertical angle and slope distance only.
 */
namespace GARTEBEX.Imaging.Model
{
	public class MeasurementArea
	{
		public double HorizontalAngle { get; set; }

		public double VerticalAngle { get; set; }

		public double SlopeDistance { get; set; }
	}
}
