/*
 * Carries a page index and page size for a paged request. The constructor sets them through the
 * properties, no bounds are checked, and both stay settable afterwards.
 */
namespace Brimeto.Vce.ConnectedWorkspace.Models
{
    public class ProjectJobPaginationRequest
    {
        private int _pageIndex;
        private int _pageSize;

        public ProjectJobPaginationRequest(int pageIndex, int pageSize)
        {
            PageIndex = pageIndex;
            PageSize = pageSize;
        }

        public int PageIndex
        {
            get => _pageIndex;
            set => _pageIndex = value;
        }

        public int PageSize
        {
            get => _pageSize;
            set => _pageSize = value;
        }
    }
}
