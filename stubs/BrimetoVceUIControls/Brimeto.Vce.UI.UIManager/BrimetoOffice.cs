// Stand-in for Brimeto.Vce.UI.UIManager.BrimetoOffice of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.UI.UIManager
{
    /// <summary>The running host: its open project, main window and commands.</summary>
    public class BrimetoOffice
    {
        public static BrimetoOffice TheOffice { get; set; } = new BrimetoOffice();

        public UIProject CurrentProject { get; set; }
        public MainWindow MainWindow { get; set; }
        public CommandProcessor CommandProcessor { get; } = new CommandProcessor();
        public string HelpFile { get; set; } = string.Empty;
        public ToolsManager ToolsManager { get; } = new ToolsManager();

        /// <summary>Names the host gives its own commands.</summary>
        public static class Common
        {
            public static class CommandNames
            {
                /// <summary>The command that shows the as-built report related to the current report.</summary>
                public const string RelatedAsBuiltReport = "CommandDisplayRelatedAsBuiltReportJVI11448";
            }
        }

        /// <summary>Whether the host has started: an office with a main window is in place.</summary>
        public static bool Initialized => TheOffice?.MainWindow != null;
            /// <summary>The main window's form.</summary>
        public System.Windows.Forms.Form MainForm => MainWindow?.Form;
            /// <summary>The tag of the lifetime scope of the office's services.</summary>
        public static readonly object LifetimeScope = "BrimetoOffice";
    
        /// <summary>The running product's name and version.</summary>
        public Brimeto.Sdk.Interfaces.UI.IProductInfoModel ProductInfo { get; set; } = new RunningProductInfo();

        /// <summary>The server counts the office's current project among its open projects.</summary>
        static BrimetoOffice()
        {
            Brimeto.Vce.Core.Server.UIProject = () => TheOffice?.CurrentProject;
        }
    }
}
