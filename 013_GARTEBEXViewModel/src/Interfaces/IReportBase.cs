namespace GARTEBEX.ViewModel.Interfaces
{
	/// <summary>
	/// A report made by <see cref="IReportSupport.CreateReport"/>; the caller casts it to the report
	/// interface it needs.
	/// </summary>
	public interface IReportBase
	{
	}
}
