/*
 * Base rule record; TestCode and OwnerGisName together form the key that
 * TemplateDataContainer.Merge uses to skip rules already present.
 */
#region


#endregion

namespace Brimeto.Solvarix.Storage.Core.Model.Rules
{
    public class RuleDataModel
    {
        public string OwnerGisName { get; set; }
        public string TestCode { get; set; }
        public string ErrorName { get; set; }
    }
}
