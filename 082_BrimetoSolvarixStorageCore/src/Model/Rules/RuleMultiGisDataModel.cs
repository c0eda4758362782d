/*
 * Rule data naming several GIS entries as a list of strings.
 */
using System.Collections.Generic;

namespace Brimeto.Solvarix.Storage.Core.Model.Rules
{
    public class RuleMultiGisDataModel : RuleDataModel
    {
        public List<string> GisName { get; set; }
    }
}
