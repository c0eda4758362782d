/*
 * Adds a list of attribute names, null until assigned, to the base rule.
 */
using System.Collections.Generic;

namespace Brimeto.Solvarix.Storage.Core.Model.Rules
{
    public class RuleAttributeDataModel : RuleDataModel
    {
        public List<string> AttributeNameList { get; set; }
    }
}
