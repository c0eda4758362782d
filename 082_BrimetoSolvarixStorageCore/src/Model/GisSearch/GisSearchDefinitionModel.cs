/*
 * Named search definition combining a query specification, a DtFormat string and a list of
 * attribute names.
 */
using System.Collections.Generic;

namespace Brimeto.Solvarix.Storage.Core.Model.GisSearch
{
    public class GisSearchDefinitionModel
    {
        public string DefinitionName { get; set; }
        public GisSerachQuerySpecificationModel GisSerachQuerySpecificationModel { get; set; }
        public string DtFormat { get; set; }
        public List<string> AttributeList { get; set; }
    }
}
