using System;
using System.Runtime.InteropServices;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.Surface;
using Brimeto.Sdk.Core;
using Brimeto.Vce.UI.UIManager;
using System.Windows.Forms;

namespace Takeoff.UI
{
   
    /// <summary>
    /// Command that shows the areas of interest panel.
    /// </summary>
    [Brimeto.Vce.UI.UIManager.Command()]
    
    [Guid("58155019-2b48-11de-a882-001c231647e0")]
    public class AreasOfInterestCmd : Brimeto.Vce.UI.BaseCommands.CommandBase, Brimeto.Vce.License.ILicense, Brimeto.Sdk.UI.ICommandIconExtension
    {
        const string m_Key = "SURFACE_AreasOfInterest_CMD";
        private AreasOfInterestUI m_CommandUI;

        public AreasOfInterestCmd()
        {
            this.IsExclusive = true;

        }
        /// <summary>
        /// The name by which this commandclass is refered to.
        /// This name must be unique in the system in which this command will be installed
        /// </summary>
        public override string Key { get { return m_Key; } }
        /// <summary>
        /// The name with witch the Office refers to this commandclass.
        /// appears in undo/redo etc.
        /// </summary>
        public override string CommandName 
        { 
            get { return AssemblyContext.GetResourceString(Key + "Name",true); }
        }

        /// <summary>
        /// The caption representing the command, appears in toolbar buttons etc.
        /// </summary>
        public override string Caption 
        { 
            get { return AssemblyContext.GetResourceString(Key + "Caption",true); }
        }

        /// <summary>
        /// The tool category the command belongs to.
        /// </summary>
        public override string Category { get { return ToolCategoryStrings.Takeoff; } }

        /// <summary>
        /// The help topic of the command.
        /// </summary>
        public override string HelpTopic { get { return "SurfaceObject_AreasOfInterest_CMD"; } }

        /// <summary>
        /// The UI shown by the command.
        /// </summary>
        public override ContainerControl CommandUI { get { return this.m_CommandUI; } }
       
        /// <summary>
        /// Runs this command through the command processor.
        /// </summary>
        public static void RunThisCmd()
        {
            ((Brimeto.Sdk.UI.IExecuteCommandProcessor)Brimeto.Vce.UI.UIManager.BrimetoOffice.TheOffice.CommandProcessor).ExecuteCommand(m_Key, Array.Empty<object>());
        }




        /// <summary>
        /// Creates the command UI if needed and shows the command.
        /// </summary>
        public override void Execute(params object[] Parameters)
        {
            if (m_CommandUI == null)
            {
                m_CommandUI = new AreasOfInterestUI(this);
            }
            this.ShowCommand();
        }

        /// <summary>
        /// Gets 16*16 image for button
        /// </summary>
        public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall
        {
            get { return this.GetCommandImage("Surface_Areas_of_Interest_Icon_16x16.png", false); }
        }

        /// <summary>
        /// Updates the tool state depending on the context of the command.
        /// </summary>
        /// <param name="Tool">The tool</param>
        /// <param name="CurrentProject">Project object</param>
        public override void UpdateTool(Infragistics.Win.UltraWinToolbars.ToolBase Tool, Brimeto.Vce.UI.UIManager.UIProject CurrentProject)
        {
            Tool.SharedProps.Enabled = (CurrentProject != null);
        }

        /// <summary>
        /// The click event of the tool that runs the command.
        /// </summary>
        /// <param name="e">Tool Click event</param>
        public override void ToolClick(Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            m_CommandUI.ToolClick(e);
        }

        /// <summary>
        /// Returns a list of the license codes required by the command
        /// </summary>
        public override Brimeto.Vce.License.Feature[] LicenseCodes
        {
            get
            {
                Brimeto.Vce.License.Feature[] licenseCodes = new Brimeto.Vce.License.Feature[1];
                licenseCodes[0] = Brimeto.Vce.License.Feature.Facturation;
                return licenseCodes;
            }
        }
    }
}
