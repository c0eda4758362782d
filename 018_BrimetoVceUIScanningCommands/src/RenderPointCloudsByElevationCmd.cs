using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Brimeto.Sdk.UI;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Sdk.Interfaces;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Vce.UI.Interfaces;

namespace Brimeto.Vce.UI.ScanningCommands
{
    /// <summary>
    /// Command that renders point clouds color coded by elevation.
    /// </summary>
    [Guid("37999AEA-E41B-410F-9018-1BD01E15EE36")]
    [global::Brimeto.Vce.UI.UIManager.CommandAttribute]
    public class RenderPointCloudsByElevationCmd : global::Brimeto.Vce.UI.BaseCommands.CommandBase, global::Brimeto.Sdk.UI.ICommandIconExtension, global::Brimeto.Vce.License.ILicense
    {
        /// <summary>
        /// Gets the key to be used in resource bundle to retrieve the caption.
        /// </summary>
        public override string Key
        {
            get
            {
                return "Render3DPointCloudByElevation";
            }
        }

        /// <summary>
        /// Gets the text to be displayed on the button or menu item.
        /// </summary>
        public override string Caption
        {
            get
            {
                return AssemblyContext.GetResourceString(Key + "Caption");
            }
        }

        /// <summary>
        /// If overridden, this property gets the category name of this command.  
        /// </summary>
        public override string Category
        {
            get
            {
                return ToolCategoryStrings.Hidden;
            }
        }

        /// <summary>
        /// Gets the command name as it will appear on a button. This is normally the caption 
        /// with underscores in front of characters indicating keyboard accelerators.
        /// </summary>
        public override string CommandName
        {
            get
            {
                return AssemblyContext.GetResourceString(Key + "Name");
            }
        }

        /// <summary>
        /// Gets a small image indicating the command on the toolbar buttons, or menu items.
        /// </summary>
        public override global::Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall
        {
            get
            {
                return GetImage(BrimetoOffice.TheOffice.ToolsManager.IconSetName, 
                    IconSize.small);
            }
        }

        /// <summary>
        /// Gets the Help topic that will be used when the Help button is clicked on the dialog, or the F1 key is pressed.
        /// </summary>
        public override string HelpTopic
        {
            get
            {
                return "vce260_color_code_by_elevation.htm";
            }
        }

        /// <summary>
        /// Implements the command's action.
        /// </summary>
        public override void Execute(params object[] Parameters)
        {
            BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("SetRE2SystemOptionsCmd", false, new object[] { RenderPointCloudMode.ColorCodedElevation });
        }

        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            if (CurrentProject == null)
            {
                Tool.SharedProps.Enabled = false;
                return;
            }
            Tool.SharedProps.Enabled = true;
        }

        #region ILicense Members

        /// <summary>
        /// Each command can return a Feature code.
        /// A Feature code binds the command to a License code showing it in the UI only if the License allows it.
        /// </summary>
        public override global::Brimeto.Vce.License.Feature[] LicenseCodes
        {

            get
            {
                return new[] { Brimeto.Vce.License.Feature.ScanningModule };
            }
        }

        #endregion
    } //end class RenderPointCloudsByElevationCmd
} //end namespace
