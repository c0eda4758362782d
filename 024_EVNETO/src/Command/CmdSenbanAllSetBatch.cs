/*
 * Registers a batch variant that sets IsBatch, then runs the inherited bulk line-number placement
 * command.
 */
using Itjp.Ijcad.Runtime;

namespace EVNETO.Command
{
    class CmdSenbanAllSetBatch : CmdSenbanAllSet
    {
        [CommandMethod("EVNETO", "SenbanAllSetBatch", CommandFlags.Session)]
        public override void OnCommand()
        {
            IsBatch = true;

            base.OnCommand();
        }
    }
}
