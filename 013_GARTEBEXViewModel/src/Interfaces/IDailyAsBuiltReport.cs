using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
namespace GARTEBEX.ViewModel.Interfaces
{
	/// <summary>
	/// The daily as-built report as its view model fills and runs it.
	/// </summary>
	public interface IDailyAsBuiltReport : IReportBase
	{
		string EarthworkTypeText { get; set; }
		string TypeText { get; set; }
		uint DesignSurfaceSerialNumber { get; set; }
		List<IDailyAsBuiltPoint> TargetPointsList { get; set; }
		List<IToleranceSettings> ToleranceSettingsList { get; set; }
		string ErrorMessage { get; }
		string InformationMessage { get; }
		bool ValidateExcelReportAvailability();
		/// <summary>
		/// Resolves to the run's outcome. Progress goes out as text and ushort pairs to the
		/// optional observer, and the token may be left as default.
		/// </summary>
		Task<bool> CreateReport(string outputFilePath, IObserver<(string, ushort)> progressBar = null, CancellationToken cancellationToken = default);
	}
}
