/*
 * Groups a list of ProjectJobDetailsResponse items with a page index and an item total. Each is a
 * settable property, and nothing checks that TotalItems matches Items.Count.
 */
using System.Collections.Generic;

namespace Brimeto.Vce.ConnectedWorkspace.Clients.Models
{
	public class ProjectJobPageDataResponse
	{
		private int pageIndex;

		private int totalItems;

		private List<ProjectJobDetailsResponse> items;

		public int PageIndex
		{
			get
			{
				return this.pageIndex;
			}
			set
			{
				this.pageIndex = value;
			}
		}

		public int TotalItems
		{
			get
			{
				return this.totalItems;
			}
			set
			{
				this.totalItems = value;
			}
		}

		public List<ProjectJobDetailsResponse> Items
		{
			get
			{
				return this.items;
			}
			set
			{
				this.items = value;
			}
		}
	}
}
