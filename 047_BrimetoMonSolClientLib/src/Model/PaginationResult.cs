/*
 * Inherits Paginator and also holds one as a property, next to the page's entities.
 */
using System.Collections.Generic;

namespace Brimeto.MonSol.ClientLib.Model
{
	class PaginationResult<TEntity>:Paginator
	{
		public Paginator Paginator { get; set; }
		public IEnumerable<TEntity> PageContent { get; set; }
	}
}
