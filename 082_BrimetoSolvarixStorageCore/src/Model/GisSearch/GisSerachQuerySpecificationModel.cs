/*
 * Search query specification: target table and attribute, search mode, a view-only flag and the
 * query text.
 */
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.GisSearch
{
    public class GisSerachQuerySpecificationModel
    {
        public string TableName { get; set; }
        public string AttributeName { get; set; }
        public GisSearchQueryMode GisSearchQueryMode { get; set; }
        public bool SearchViewOnly { get; set; }
        public string QueryString { get; set; }
    }
}
