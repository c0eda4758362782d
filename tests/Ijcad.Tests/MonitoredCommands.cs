using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Runtime;
using Application = Itjp.Ijcad.ApplicationServices.Core.Application;

namespace Ijcad.Tests
{
    /// <summary>A small command with two prompts for the command log to follow (test helper).</summary>
    public class MonitoredCommands
    {
        [CommandMethod("PICKTWO")]
        public void PickTwo()
        {
            var ed = Application.DocumentManager.MdiActiveDocument.Editor;
            var p = ed.GetPoint("\nFirst point: ");
            if (p.Status != PromptStatus.OK) return;
            var kw = new PromptKeywordOptions("\nKeep? [Yes/No]");
            kw.Keywords.Add("Yes");
            kw.Keywords.Add("No");
            ed.GetKeywords(kw);
        }
    }
}
