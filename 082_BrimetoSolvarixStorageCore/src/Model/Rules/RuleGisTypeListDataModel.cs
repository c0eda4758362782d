/*
 * Rule data holding a GIS name and three integer code lists for source, comp and compare types.
 */
using System.Collections.Generic;
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.Rules
{
    public class RuleGisTypeListDataModel : RuleDataModel
    {
        public List<int> SourceCodeTypeList { get; set; }
        public List<int> CompTypeCodeList { get; set; }
        public string GisName { get; set; }
        public List<int> CompareTypeCodeList { get; set; }
    }
}
