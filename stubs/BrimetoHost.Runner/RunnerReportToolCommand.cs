// Stand-in for the host's report tools a report panel puts on its toolbar (toggle the report style, help, create the
// report, report options, the report's documentation): the runner has no report window, so each has its key as caption,
// a blank icon, and only writes its key to the runner's output when run.
using System.IO;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.UIManager;

namespace Brimeto.Host.Runner
{
    public class RunnerReportToolCommand : CommandBase
    {
        /// <summary>The keys of the host's report tools the runner answers.</summary>
        public static readonly string[] Keys =
        {
            CommandIDString.ToggleReportStyle,
            CommandIDString.CommandHelp,
            CommandIDString.CreateQuantityReport,
            CommandIDString.DisplayReportOptions,
            CommandIDString.ShowQuantityReportDocumentation,
        };

        private readonly string key;
        private readonly TextWriter output;

        public RunnerReportToolCommand(string key, TextWriter output)
        {
            this.key = key;
            this.output = output;
        }

        public override string Key => key;

        public override IRasterBitmap ImageSmall => new RasterBitmap(new System.Drawing.Bitmap(16, 16));

        public override void Execute(params object[] parameters) => output.WriteLine("report tool: " + key);
    }
}
