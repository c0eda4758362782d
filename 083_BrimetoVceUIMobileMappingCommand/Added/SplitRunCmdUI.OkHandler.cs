// Part of the split run panel: SplitRunCmdUI.cs wires its OK button to OnOkClick, declared here. OK splits the
// run at the time picked on its trajectory and closes the panel; while no time is picked the panel stays open.
namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
    public partial class SplitRunCmdUI
    {
        private void OnOkClick(object sender, System.EventArgs e)
        {
            var command = (SplitRunCmd)this.Command;
            if (command.SplitTimeStamp == null)
                return;
            command.SplitRun();
            this.CloseCommand();
        }
    }
}
