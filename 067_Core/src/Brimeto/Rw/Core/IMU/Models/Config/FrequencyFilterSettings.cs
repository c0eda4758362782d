/*
 * Describes an optional notch filter and builds a MotionDetector with or without it. The
 * constructor turns any non-notch type or NaN input into a disabled filter. CreateMotionDetector
 * also treats a NaN frequency or quality as no filter.
 */
using System;
using System.Globalization;
using Brimeto.Rw.Core.IMU.MotionDetection;

namespace Brimeto.Rw.Core.IMU.Models.Config
{
	public class FrequencyFilterSettings
	{
		/// <summary>
		/// Built through the constructor, so its frequency and quality are NaN, not zero.
		/// </summary>
		public static readonly FrequencyFilterSettings None =
			new FrequencyFilterSettings(FilterType.None, 0, 0);

		private FilterType type;

		private double filterFrequency;

		private double quality;

		public static FrequencyFilterSettings ForNotch(double filterFrequency, double quality)
		{
			return new FrequencyFilterSettings(FilterType.Notch, filterFrequency, quality);
		}

		/// <summary>
		/// CTOR for deserialization only
		/// </summary>
		public FrequencyFilterSettings()
		{
		}

		public FrequencyFilterSettings(
			FilterType type, double filterFrequency, double quality)
		{
			if (type != FilterType.Notch || double.IsNaN(filterFrequency) || double.IsNaN(quality))
			{
				Type = FilterType.None;
				FilterFrequency = double.NaN;
				Quality = double.NaN;
				return; //filter is disabled
			}

			// Reached only for a notch with non-NaN values; zero or negative values throw, while
			// positive infinity passes.
			if (filterFrequency <= 0 || quality <= 0)
			{
				throw new ArgumentOutOfRangeException();
			}

			Type = type;
			FilterFrequency = filterFrequency;
			Quality = quality;
		}

		public FilterType Type
		{
			get { return type; }
			set { type = value; }
		}

		public double FilterFrequency
		{
			get { return filterFrequency;}
			set { filterFrequency = value; }
		}

		public double Quality
		{
			get { return quality; }
			set { quality = value; }
		}

		public MotionDetector CreateMotionDetector(int imuFreqency)
		{
			switch (Type)
			{
				case FilterType.None:
				// Catches any type whose frequency or quality is NaN, which can happen when
				// properties are set after the parameterless constructor.
				case FilterType _
					when double.IsNaN(FilterFrequency) || double.IsNaN(Quality):
				{
					return new MotionDetector(imuFreqency);
				}

				default:
				{
					return new MotionDetector(imuFreqency, this);
				}
			}
		}

		public override string ToString()
		{
			// Checks only the type, so a notch with NaN values still prints its numbers, as NaN.
			switch (Type)
			{
				case FilterType.None:
				{
					return "no filter";
				}

				default:
				{
					return string.Format(NumberFormatInfo.InvariantInfo,
						"{0}: F={1:F2}Hz, Q={2:F2}",
						Type, FilterFrequency, Quality);
				}
			}
		}

		public enum FilterType : byte
		{
			None = 0,

			Notch = 1,
		}
	}
}
