/*
 * Paging state for queries. The constructor starts at page 0 with 100 items per page in ascending
 * order, with totals and sort field left unset.
 */
namespace Brimeto.MonSol.ClientLib.Model
{
	public class Paginator
	{
		public Paginator()
		{
			Descending = false;
			PageIndex = 0;
			PageSize = 100;
			TotalPages = null;
			TotalItems = null;
			SortBy = null;
		}

		public bool Descending { get; set; }
		public int PageIndex { get; set; }
		public int PageSize { get; set; }
		public int? TotalPages { get; set; }
		public int? TotalItems { get; set; }
		public string SortBy { get; set; }
	}
}
