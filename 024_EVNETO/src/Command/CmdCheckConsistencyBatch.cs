/*
 * Runs the consistency check with IsBatch set, so the base command skips the confirmation and the
 * saving of open pages.
 */
using Itjp.Ijcad.Runtime;

namespace EVNETO.Command
{
    /// <summary>
    /// 整合性チェック
    /// </summary>
    class CmdCheckConsistencyBatch : CmdCheckConsistency
    {
        /// <summary>
        /// コマンドを実行する。
        /// </summary>
        [CommandMethod("EVNETO", "CheckConsistencyBatch", CommandFlags.Session)]
        public override void OnCommand()
        {
            IsBatch = true;

            base.OnCommand();
        }
    }   
}
