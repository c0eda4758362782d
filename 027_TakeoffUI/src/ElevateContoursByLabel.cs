using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Infragistics.Win.UltraWinToolbars;
using Takeoff.UI;

namespace Takeoff.UI
{

    [Command]
    [Guid("58155012-2b48-11de-a882-001c231647e0")]
    public class ElevateContoursByLabel : CommandBase, ILicense, Brimeto.Sdk.UI.ICommandIconExtension
    {
        private static String _Key = "ES.ElevateContoursByLabel";
        private ElevateContoursByLabelUI _commandUI = null;

        public override string HelpTopic => "";

        //  The Key for referring to this command
        public override string Key => _Key;

        //  The name for the command which is passed into the command processor
        public override string CommandName => AssemblyContext.GetResourceString((_Key + ".CommandName"));

        //  The Caption for the command - which appears in the GUI
        public override string Caption => AssemblyContext.GetResourceString((_Key + ".Caption"));

        //  The Category that the command is executed in (File, Edit, View, etc.)
        public override string Category => Brimeto.Sdk.UI.ToolCategoryStrings.DataPrep;

        //  Cast the CommandUI as a ContainerControl (e.g. UserControl, Form, etc.)
        public override System.Windows.Forms.ContainerControl CommandUI => _commandUI;

        //  A way of Executing the command externally
        public static void RunThisCmd()
        {
            Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand(_Key);
        }

        public override void Execute(params Object[] Parameters)
        {
            if (_commandUI == null)
            {
                _commandUI = new ElevateContoursByLabelUI(this);
            }

            base.ShowCommand();
        }

        //  The image that appears on the Menu/Toolbar that launches this command
        public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall => GetCommandImage("Takeoff.UI.ElevateContoursByLabel.gif");

        // Command Access Control
        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            Tool.SharedProps.Enabled = CurrentProject != null;
        }

        public override void ToolClick(ToolClickEventArgs e)
        {
            this._commandUI.ToolClick(e);
        }

        public override Feature[] LicenseCodes
        {
            get
            {
                Feature[] features = new Feature[1];
                features[0] = Feature.ConstructionModeling;
                return features;
            }
        }
    }
}
