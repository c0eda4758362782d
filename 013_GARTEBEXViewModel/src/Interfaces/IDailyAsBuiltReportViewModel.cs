/*
 * Declares the state a daily as-built report exposes: an earthwork type choice, a design surface
 * picked by serial number, automatic or manual registration using tolerance setting names, an
 * optional construction date, target points and an output path.
 */
using System;
using System.Collections.Generic;
namespace GARTEBEX.ViewModel.Interfaces
{
	public interface IDailyAsBuiltReportViewModel
	{
		List<IEarthworkItem> EarthworkTypeList { get; set; }
		IEarthworkItem EarthworkType { get; set; }
		/// <summary>
		/// The only read-only member of this interface.
		/// </summary>
		Type[] DesignSurfaceFilterTypes { get; }
		uint DesignSurfaceSerialNumber { get; set; }
		List<uint> SelectedTargetPoints { get; set; }
		bool DoesRegisterAutomatically { get; set; }
		List<string> ToleranceSettingList { get; set; }
		string CrownToleranceSettingForAutomatic { get; set; }
		string SlopeToleranceSettingForAutomatic { get; set; }
		bool DoesRegisterManually { get; set; }
		bool SpecifyConstructionDate { get; set; }
		DateTime ConstructionDate { get; set; }
		bool SpecifyTolerance { get; set; }
		string ToleranceSettingForManual { get; set; }
		List<IDailyAsBuiltPoint> TargetPoints { get; set; }
		string OutputFilePath { get; set; }
	}
}
