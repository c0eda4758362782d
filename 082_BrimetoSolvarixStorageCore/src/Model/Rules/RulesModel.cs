/*
 * Rule set: run options, separate X, Y and Z validation limit rule data, and a list of further
 * rule data entries.
 */
using System.Collections.Generic;

namespace Brimeto.Solvarix.Storage.Core.Model.Rules
{
    public class RulesModel
    {
        public RuleOptionModel RuleOptionModel { get; set; }
        public RuleDataModel RuleValidationLimitModelX { get; set; }
        public RuleDataModel RuleValidationLimitModelY { get; set; }
        public RuleDataModel RuleValidationLimitModelZ { get; set; }
        public List<RuleDataModel> RuleDataModelList { get; set; }
    }
}
