/*
 * Extends the base rule record with an attribute list and a bad-string list, both null until
 * assigned.
 */
using System.Collections.Generic;

namespace Brimeto.Solvarix.Storage.Core.Model.Rules
{
    public class RuleAttributeAndBadTextDataModel : RuleDataModel
    {
        public List<string> AttributeList { get; set; }
        public List<string> BadStringList { get; set; }
    }
}
