using System;
namespace GARTEBEX.ViewModel.Interfaces
{
	/// <summary>
	/// A target point of the daily as-built report: the measured point, its construction date and
	/// the tolerance setting it is judged by.
	/// </summary>
	public interface IDailyAsBuiltPoint
	{
		uint PointSerialNumber { get; set; }
		DateTime ConstructionDate { get; set; }
		string ToleranceSetting { get; set; }
		bool IsSlope { get; set; }
		string PointID { get; }
		string ConstructionDateText { get; }
	}
}
