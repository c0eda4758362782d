/*
 * Batch entry point: sets IsBatch, then runs the project-wide deletion, which skips its
 * opened-file confirmation.
 */
using Itjp.Ijcad.Runtime;

namespace EVNETO.Command
{
	internal class CmdDeleteAllSenbanBatch : CmdDeleteAllSenban
	{
		[CommandMethod("EVNETO", "DeleteAllSenbanBatch", CommandFlags.Session)]
		public override void OnCommand()
		{
			IsBatch = true;
			base.OnCommand();
		}
	}
}
