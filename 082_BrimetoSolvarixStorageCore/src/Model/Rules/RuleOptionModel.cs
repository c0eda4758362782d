/*
 * Rule run options as four flags: only new or changed, check limits, faster and stoppable.
 */
namespace Brimeto.Solvarix.Storage.Core.Model.Rules
{
    public class RuleOptionModel
    {
        public bool OnlyNewChanged { get; set; }
        public bool CheckLimits { get; set; }
        public bool Faster { get; set; }
        public bool Stoppable { get; set; }
    }
}
