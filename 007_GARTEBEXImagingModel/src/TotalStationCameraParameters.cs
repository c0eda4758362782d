namespace GARTEBEX.Imaging.Model
{
	/// <summary>
	/// Camera intrinsics for the total-station camera. Sizes in metres and pixels are stored
	/// separately and are not checked against each other.
	/// </summary>
	public class TotalStationCameraParameters
	{
		/// <summary>
		/// The focal length
		/// </summary>
		public double FocalLengthActualMeters { get; set; }

		/// <summary>
		/// The base focal length from the calibration at datum.
		/// </summary>
		public double FocalLengthBaseMeters { get; set; }

		/// <summary>
		/// The magnification during the calibration in units of ratio ( 1X, 23X)
		/// </summary>
		public double MagnificationRatio { get; set; }

		/// <summary>
		/// Height of the sensor
		/// </summary>
		public double SensorHeightMeters { get; set; }

		/// <summary>
		/// The sensor offset x
		/// </summary>
		public double SensorOffsetXPixels { get; set; }

		/// <summary>
		/// The sensor offset y
		/// </summary>
		public double SensorOffsetYPixels { get; set; }

		/// <summary>
		/// The roll of the camera
		/// </summary>
		public double SensorRollDegrees { get; set; }

		/// <summary>
		/// With of the sensor
		/// </summary>
		public double SensorWidthMeters { get; set; }

		/// <summary>
		/// Horizontal resolution of the sensor in pixels
		/// </summary>
		public int SensorWidthPixels { get; set; }

		/// <summary>
		/// Vertical resolution of the sensor in pixels
		/// </summary>
		public int SensorHeightPixels { get; set; }
	}
}
