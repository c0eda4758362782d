/*
 * Registers an exclusive command that opens the EditFinishedReportColors dialog modally and
 * disposes of it when the dialog closes. Unlike commands with a panel, it keeps no UI between
 * runs, because each Execute creates a new dialog. The tool is enabled only while a project is
 * open, and the command lists two license features.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using GARTEBEX.UI.Commands.SubDialogs;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace GARTEBEX.UI.Commands
{
    [Vce.UI.Interfaces.Command()]
    [Guid("B08A9821-890C-458C-988B-C344A8F73ECB")]
    public class EditFinishedReportColorsCmd : Support.CommandBaseJapan, ILicense, ICommandIconExtension
    {
        protected override string NamedDestination => "Summary_HelpUtilities";

        public override string Key => "";

        public override string CommandName => StrongTypedStringTable.EditFinishedReportColors_CommandName;


        public override string Caption => GARTEBEX.UI.Commands.StrongTypedStringTable.EditFinishedReportColors_Caption;

        public override string Category => ToolCategoryStrings.Surface;

        public override IRasterBitmap ImageSmall => GetCommandImage("");

        public override string HelpTopic => "GARTEBEX_Additional_Commands";

        public EditFinishedReportColorsCmd()
        {
            IsExclusive = true;
        }

        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            // With no project, the tool is disabled and the method returns before reaching the
            // enable line.
            if (CurrentProject == null)
            {
                Tool.SharedProps.Enabled = false;
                return;
            }
            Tool.SharedProps.Enabled = true;
        }

        /// <summary>
        /// 実行
        /// </summary>
        /// <param name="Parameters"></param>
        public override void Execute(params object[] Parameters)
        {
            // The using block disposes of the dialog after ShowDialog returns, and the dialog
            // result is not read.
            using (EditFinishedReportColors dlg = new EditFinishedReportColors())
                dlg.ShowDialog();
        }


        /// <summary>
        /// ライセンスの関連付定義を提供します
        /// </summary>
        public override Feature[] LicenseCodes
        {
            get
            {
                // A fresh array is built on every read, listing the development feature first and
                // the GARTEBEX feature second.
                Feature[] result = new Feature[2];
                result[0] = Feature.ID_Production_UnderdevelopmentFeature;
                result[1] = Feature.ID_JVI_GARTEBEX;
                return result;
            }
        }

    }
}
