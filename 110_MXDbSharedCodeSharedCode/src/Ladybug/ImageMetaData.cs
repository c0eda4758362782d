/*
 * Holds one camera metadata row and the header names used to find its columns. CameraParser looks
 * up each ImageMetaDataColumnNames constant in a tab-separated file and fills the matching
 * ImageMetaData property: Barometer feeds AirPressure, and ImageTimeTag is turned into ImageTime.
 * Units named in the headers, such as ms, dB or uT, are not converted.
 */
using System;

namespace MXDbSharedCode.SharedCode.Ladybug
{
	public class ImageMetaData
	{
		public int Id { get; set; }
		public DateTime ImageTime { get; set; }
		public double Exposure { get; set; }
		public double Shutter { get; set; }
		public double Gain { get; set; }
		public double Temperature { get; set; }
		public double Humidity { get; set; }
		public double AirPressure { get; set; }
		public double CompassX { get; set; }
		public double CompassY { get; set; }
		public double CompassZ { get; set; }
		public double AccX { get; set; }
		public double AccY { get; set; }
		public double AccZ { get; set; }
	}

	public class ImageMetaDataColumnNames
	{
		public const string Id = "ID";
		public const string ImageTimeTag = "ImageTimeTag";
		public const string Exposure = "Exposure(EV)";
		public const string Shutter = "Shutter(ms)";
		public const string Gain = "Gain(dB)";
		public const string Temperature = "Temperature(ºC)";
		public const string Humidity = "Humidity(%)";
		public const string Barometer = "Barometer(kPa)";
		public const string CompassX = "Compass_x(uT)";
		public const string CompassY = "Compass_y(uT)";
		public const string CompassZ = "Compass_z(uT)";
		public const string AccX = "Acc_x(g)";
		public const string AccY = "Acc_y(g)";
		public const string AccZ = "Acc_z(g)";
	}
}
