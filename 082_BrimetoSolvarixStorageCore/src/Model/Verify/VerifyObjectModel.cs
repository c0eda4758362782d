/*
 * Verify target with a pin switch, a node index and a list of check records that stays null until
 * assigned.
 */
using System.Collections.Generic;

namespace Brimeto.Solvarix.Storage.Core.Model.Verify
{
    public class VerifyObjectModel
    {
        public bool IncludePin { get; set; }
        public int NodeIndex { get; set; }
        public List<VerifyCheckRecordModel> VerifyCheckRecordModels { get; set; }
    }
}
