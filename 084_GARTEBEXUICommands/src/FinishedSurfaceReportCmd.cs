/*
 * Adds a report command that needs an open project and two license features, and opens its own
 * exclusive panel. Execute builds the FinishedSurfaceReportCmdUI panel the first time it runs,
 * keeps it in a field and asks the base class to show it. Later tool clicks are handed to that
 * same panel. UpdateTool enables the tool only while a project is loaded.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.License;
using Brimeto.Vce.Resources;
using Brimeto.Vce.UI.Common;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace GARTEBEX.UI.Commands
{
    [Brimeto.Vce.UI.Interfaces.Command]
    [Guid("25B4FC20-4025-48FF-88EB-0AEA939BA5A8")]
    public class FinishedSurfaceReportCmd : CommandBaseJapan,
        Brimeto.Vce.License.ILicense, ICommandIconExtension
    {
        protected override string NamedDestination
        {
            get
            {
                return "";
            }
        }

        public override string Key
        {
            get
            {
                return "";
            }
        }

        public override string CommandName
        {
            get
            {
                return StrongTypedStringTable.FinishedSurfaceReport_CommandName;
            }
        }

        public override string Caption
        {
            get
            {
                return StrongTypedStringTable.FinishedSurfaceReport_Caption;
            }
        }

        public override string Category
        {
            get
            {
                return ToolCategoryStrings.Surface;
            }
        }

        public override IRasterBitmap ImageSmall 
        {
            get 
            {
                // The small icon is the shared report icon, passed through the base class's image
                // helper rather than loaded from this assembly.
                return base.GetCommandImage(UIResource.GetStandardCommandIcon(StandardCommandIconType.Report), false);
            } 
        }

        public override void ToolClick(ToolClickEventArgs e)
        {
            this.commandUI.ToolClick(e);
        }
            
        public override ContainerControl CommandUI
        {
            get
            {
                return commandUI;
            }
        }
        
        public override string HelpTopic
        {
            get
            {
                return "";
            }
        }

        public FinishedSurfaceReportCmd()
        {
            // This is set in the constructor, so the flag is already in place before the base
            // class first shows the command.
            base.IsExclusive = true;
        }
        
        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        { 
            // Enabled depends only on whether a project exists. Nothing about the surfaces in the
            // project is checked here.
            if (null == CurrentProject)
            {
                Tool.SharedProps.Enabled = false;
            }
            else
            {
                Tool.SharedProps.Enabled = true;
            }
        }
        
        public override void Execute(params object[] Parameters)
        {
            // The panel is created once and reused on every later Execute, so whatever it holds
            // lasts between runs. CommandUI returns null until the first Execute.
            if (null == commandUI)
            {
                commandUI = new FinishedSurfaceReportCmdUI(this);
            }
            base.ShowCommand();
        }
        
        #region ILicense Members

        public override Feature[] LicenseCodes
        {
            get
            {
                // Both features are returned together. The array is rebuilt on each get, so
                // callers may change their copy.
                Feature[] features = new Feature[2];
                features[0] = Feature.ITM_TIN;
                features[1] = Feature.Gartebex_FinishedSurfaceReports;
                return features;
            }
        }

        #endregion


        #region Fields
        /// <summary>
        /// This is null until Execute first runs. It is the same instance that receives ToolClick
        /// and is exposed through CommandUI.
        /// </summary>
        private FinishedSurfaceReportCmdUI commandUI;
        #endregion
    }
}
