/*
 * One verify check entry made of four integer fields, a flag type, an include switch, a node index
 * and an accept mode, all at their type defaults on a new instance.
 */
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Core.Model.Verify
{
    public class VerifyCheckRecordModel
    {
        public int A1 { get; set; }
        public int A2 { get; set; }
        public int B { get; set; }
        public int C { get; set; }
        public VerifyType FlagType { get; set; }
        public bool Include { get; set; }
        public int NodeIndex { get; set; }
        public VerifyAcceptMode Mode { get; set; }
    }
}
