namespace Brimeto.MGISSDK.Utilities
{
	public class AccuracyHandler
	{
		private const double kHorizontal68PercentDefault = 1.0;  //constant scaling value to 68% confidence interval
		private const double kHorizontal95PercentDefault = 1.96; //constant scaling value to 95% confidence interval
		private const double kHorizontal99PercentDefault = 2.575;
		/// <summary>
		/// Shared static state, so switching the confidence level affects every caller at once.
		/// </summary>
		private static double _scalingFactor = AccuracyHandler.kHorizontal68PercentDefault;

		/// <summary>
		/// Gets or sets a value indicating whether to to use 95% confidence interval. 
		/// If set to true, use a scaling factor of 95% confidence interval, otherwise 68%.
		/// </summary>
		static public bool Use95ConfidenceInterval
		{
			get
			{
				// True only for the exact 1.96 factor; the 99% constant is never assigned here.
				return (AccuracyHandler._scalingFactor == AccuracyHandler.kHorizontal95PercentDefault);
			}

			set
			{
				AccuracyHandler._scalingFactor = value ? AccuracyHandler.kHorizontal95PercentDefault : AccuracyHandler.kHorizontal68PercentDefault;
			}
		}

		/// <summary>
		/// Returns the scaled horizontal accuracy.  If the 95% confidence interval is used, then the horizontal accuracy is scaled by approximately 1.96.
		/// </summary>
		/// <returns>
		/// The scaled horizontal accuracy, this is can be either 68% or 95% confidence interval based on Use95ConfidenceInterval.
		/// </returns>
		static public double? GetScaledHorizontalAccuracy(double? accuracyAt68Percent)
		{
			// Null stays null; e.g. 2.0 m at 68% becomes 3.92 m at 95%.
			if (accuracyAt68Percent == null) return null;
			double? at68Percent = accuracyAt68Percent;
			double scale = AccuracyHandler._scalingFactor;
			return at68Percent * scale;
		}

		/// <summary>
		/// Returns the scaled vertical accuracy.  If the 95% confidence interval is used, then the vertical accuracy is scaled by approximately 1.96.
		/// </summary>
		/// <returns>
		/// The scaled vertical accuracy, this is can be either 68% or 95% confidence interval based on Use95ConfidenceInterval.
		/// </returns>
		static public double? GetScaledVerticalAccuracy(double? accuracyAt68Percent)
		{
			// Vertical uses the same factor as horizontal.
			return GetScaledHorizontalAccuracy(accuracyAt68Percent);
		}
	}
}
