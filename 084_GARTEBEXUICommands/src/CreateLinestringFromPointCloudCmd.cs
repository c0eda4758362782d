/*
 * Registers a licensed, exclusive toolbar command that builds its
 * CreateLinestringFromPointCloudCmdUI panel on the first Execute and then shows it, reusing that
 * same panel on every later Execute. Tool clicks are forwarded to the panel, and the tool is
 * enabled only while a project is open.
 */
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Infragistics.Win.UltraWinToolbars;
using GARTEBEX.Support;

namespace GARTEBEX.UI.Commands
{
    [Vce.UI.Interfaces.Command]
    [Guid("11B7E3A6-4762-4405-9368-1331CE8492FF")]
    public class CreateLinestringFromPointCloudCmd : CommandBaseJapan, ICommandIconExtension, Vce.License.ILicense
    {
        public CreateLinestringFromPointCloudCmd()
        {
            IsExclusive = true;
        }

        protected override string NamedDestination => "";

        public override string Key => "";

        public override string CommandName => StrongTypedStringTable.CreateLinestringFromPointCloudCmd_CommandName;

        public override string Caption => StrongTypedStringTable.CreateLinestringFromPointCloudCmd_Caption;

        public override string Category => ToolCategoryStrings.Point;

        /// <summary>
        /// Null until the first Execute, so CommandUI returns null before then, and ToolClick
        /// depends on Execute having created the panel.
        /// </summary>
        private CreateLinestringFromPointCloudCmdUI cmdUI;

        public override ContainerControl CommandUI
        {
            get
            {
                return cmdUI;
            }
        }

        public override IRasterBitmap ImageSmall => GetCommandImage("");

        public override void ToolClick(ToolClickEventArgs e)
        {
            cmdUI.ToolClick(e);
        }

        public override string HelpTopic => "";

        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            // Re-evaluated against the current project: disabled when none is loaded, enabled
            // otherwise.
            Tool.SharedProps.Enabled = (CurrentProject != null);
        }

        public override void Execute(params object[] Parameters)
        {
            // Created once and kept in the field, so each later Execute shows the same instance
            // instead of a new one.
            if (cmdUI == null)
            {
                cmdUI = new CreateLinestringFromPointCloudCmdUI(this);
            }
            ShowCommand();
        }

        public override Feature[] LicenseCodes
        {
            get
            {
                // Exactly one feature is required, and a fresh array is built on each read, so no
                // caller shares or alters another's copy.
                Feature[] result = new Feature[1];
                result[0] = Feature.ID_JVI_GARTEBEX;
                return result;
            }
        }
    }
}
