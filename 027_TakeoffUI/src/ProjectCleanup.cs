/*
 * Defines a licensed toolbar command that opens the project cleanup dialog. One fixed key drives
 * the resource lookups for the command's name and caption. The same key lets RunThisCmd ask the
 * office command processor to run the command. The tool is enabled only while a project is open,
 * and Execute shows ProjectCleanupDlg modally over the main window.
 */
using System;
using System.Windows.Forms;
using Takeoff.Reports;
using Brimeto.Sdk.Features;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UI.Commands;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Sdk.Utilities;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace Takeoff.UI
{
    [Brimeto.Vce.UI.UIManager.CommandAttribute]
    [System.Runtime.InteropServices.Guid("5815500c-2b48-11de-a882-001c231647e0")]
    public class ProjectCleanup : Brimeto.Vce.UI.BaseCommands.CommandBase, Brimeto.Vce.License.ILicense, Brimeto.Sdk.UI.ICommandIconExtension
    {
        #region Attributes
        /// <summary>
        /// Static so RunThisCmd can use it without an instance. Resource names are built from it,
        /// e.g. the key plus ".Name" for CommandName and plus ".Caption" for Caption.
        /// </summary>
        private static string m_sKey = "ProjectLifecycle.PrepareData.ProjectCleanup";
        #endregion
        #region ICommandExtension Members

        public override string Key
        {
            get { return m_sKey; }
        }

        public override string CommandName
        {
            get { return AssemblyContext.GetResourceString(this.Key + ".Name", true); }
        }

        public override string Caption
        {
            get { return AssemblyContext.GetResourceString(this.Key + ".Caption", true); }
        }

        public override string Category
        {
            get { return Brimeto.Sdk.UI.ToolCategoryStrings.DataPrep; }
        }

        public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall
        {
            get { return GetCommandImage("Tools", false); }
        }

        public override string HelpTopic
        {
            get { return "ProjectCleanup.htm"; }
        }

        /// <summary>
        /// Runs the command by key through the office's command processor instead of calling
        /// Execute on an instance. The cast needs the processor to implement
        /// IExecuteCommandProcessor, or an InvalidCastException is thrown.
        /// </summary>
        public static void RunThisCmd()
        {
            ((Brimeto.Sdk.UI.IExecuteCommandProcessor)Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand(m_sKey);
        }

        public override void UpdateTool(Infragistics.Win.UltraWinToolbars.ToolBase Tool, UIProject CurrentProject)
        {
            // Disabled whenever no project is open, that is, when CurrentProject is null.
            Tool.SharedProps.Enabled = (CurrentProject != null);
        }

        public override void Execute(params object[] Parameters)
        {
            // The dialog is disposed as soon as the modal call returns, whatever the user chose;
            // its DialogResult is not read.
            using (ProjectCleanupDlg dlg = new ProjectCleanupDlg(this))
            {
                dlg.ShowDialog(BrimetoOffice.TheOffice.MainWindow);
            }
        }

        #endregion
        #region License
        public override Brimeto.Vce.License.Feature[] LicenseCodes
        {
            get
            {
                // A new one-element array on each get, listing OfficePlus as the only feature for
                // this command.
                Brimeto.Vce.License.Feature[] l = new Brimeto.Vce.License.Feature[1];
                l[0] = Brimeto.Vce.License.Feature.OfficePlus;

                return l;
            }
        }

        #endregion
    }
}
