/*
 * One named tolerance setting tied to an earthwork item, with a slope flag, average and
 * single-value bounds, a minimum data count and a rejectable ratio.
 */
namespace GARTEBEX.ViewModel.Interfaces
{
	public interface IToleranceSettings
	{
		bool Protected { get; set; }
		string Name { get; set; }
		IEarthworkItem EarthworkItem { get; set; }
		bool IsSlope { get; set; }
		string Title { get; set; }
		double MaxAverageTolerance { get; set; }
		double MinAverageTolerance { get; set; }
		double MaximumTolerance { get; set; }
		double MinimumTolerance { get; set; }
		int MinRequiredDataCount { get; set; }
		double MaxRejectableDataRatio { get; set; }
	}
}
