/*
 * Extends the base rule with a compare mode and two double operands, both 0 on a new instance.
 */
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.Rules
{
    public class RuleCompareDataModel : RuleDataModel
    {
        public CompareMode CompareMode { get; set; }
        public double Value1 { get; set; }
        public double Value2 { get; set; }
    }
}
