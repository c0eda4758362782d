/*
 * Adds a single attribute string to the comparison rule's mode and two values.
 */
namespace Brimeto.Solvarix.Storage.Core.Model.Rules
{
    public class RuleCompareAndAttributeDataModel : RuleCompareDataModel
    {
        public string Attribute { get; set; }
    }
}
