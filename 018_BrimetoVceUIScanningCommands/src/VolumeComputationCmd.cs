/*
 * Provides a scanning command that opens a volume computation panel. Execute builds a new
 * VolumeComputationCmdUI bound to this command and then shows it. CommandUI returns that panel,
 * and ToolClick forwards toolbar clicks to it after the base handling. The caption and name are
 * resource strings looked up by Key plus a suffix. The tool is enabled only while a project is
 * open, and the command reports two license features.
 */
using System;
using Brimeto.Vce.UI.Interfaces;

using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Infragistics.Win.UltraWinToolbars;


using Brimeto.Sdk.UI;
using Brimeto.Sdk.UI.Toolbars;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Reports;
using Brimeto.Vce.UI.Controls;


namespace Brimeto.Vce.UI.ScanningCommands
{
    [CommandAttribute]
    [Guid("2208CBA8-D479-4252-B804-EB98FBA22539")]
    public class VolumeComputationCmd : ScanningCommand, ICommandIconExtension, Brimeto.Vce.License.ILicense
    {
        /// <summary>
        /// Null until Execute runs; each Execute replaces it with a fresh panel.
        /// </summary>
        VolumeComputationCmdUI volCompUI;

        public override ContainerControl CommandUI
        {
            get
            {
                return volCompUI;
            }
        }

        public override void ToolClick(ToolClickEventArgs e)
        {
            base.ToolClick(e);

            // Runs after the base handler, so the panel sees the click only once base processing
            // is done.
            volCompUI.ToolClick(e);
        }

        #region ICommandExtension Members

        public override string Key
        {
            get
            {
                return "vceVLC";
            }
        }

        public override string Caption
        {
            get
            {
                // The lookup key is Key plus a suffix, for example "vceVLC_Aim".
                return AssemblyContext.GetResourceString(Key + "_Aim");
            }
        }

        public override string Category
        {
            get
            {
                return ToolCategoryStrings.Tools;
            }
        }

        public override string CommandName
        {
            get { return AssemblyContext.GetResourceString(Key + "_Name"); }
        }

        public override IRasterBitmap ImageSmall
        {
            get { return base.GetCommandImage("VCE_FeatureExtraction_Feature16x16"); }
        }

        public override string HelpTopic
        {
            get { return "vce2010_ug.chm::/V_Volume_Computation.htm"; }
        }

        public override void Execute(params object[] Parameters)
        {
            volCompUI = new VolumeComputationCmdUI(this);
            // Called after the panel is assigned, so CommandUI already returns the new panel when
            // it is shown.
            ShowCommand();
        }

        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            // Recomputed on each update, so the tool turns off as soon as no project is open.
            if (CurrentProject != null)
                Tool.SharedProps.Enabled = true;
            else
                Tool.SharedProps.Enabled = false;
        }

        #endregion

        #region ILicense Members

        public override Brimeto.Vce.License.Feature[] LicenseCodes
        {
            get { return (new Brimeto.Vce.License.Feature[] { Brimeto.Vce.License.Feature.Scanning, Brimeto.Vce.License.Feature.VLC }); }
        }
        #endregion
    }
}
