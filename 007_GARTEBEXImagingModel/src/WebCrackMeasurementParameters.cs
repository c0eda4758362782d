/*
 * Holds crack measurement settings; MetersPerPixel starts as NaN and both merge downsampling flags
 * start true.
 */
using System;

namespace GARTEBEX.Imaging.Model
{
	public class WebCrackMeasurementParameters
	{
		public double MetersPerPixel { get; set; } = Double.NaN;

		public bool UseDistanceBasedAutoDownsampling { get; set; }

		public bool Merge2xDownSampling { get; set; } = true;

		public bool Merge4xDownSampling { get; set; } = true;
	}
}
