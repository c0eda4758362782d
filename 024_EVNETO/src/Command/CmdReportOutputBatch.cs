/*
 * Registers a session command that sets the IsBatch flag, then runs the inherited report output
 * command unchanged.
 */
using Itjp.Ijcad.Runtime;

namespace EVNETO.Command
{
    /// <summary>
    /// バッチ呼出し用
    /// </summary>
    class CmdReportOutputBatch : CmdReportOutput
    {
        [CommandMethod("EVNETO", "ReportOutputBatch", CommandFlags.Session)]
        public override void OnCommand()
        {
            IsBatch = true;
            base.OnCommand();
        }
    }
}
