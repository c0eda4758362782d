using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using GARTEBEX.UI.Commands.Properties;
using GARTEBEX.UI.Commands;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Data.ManagedData;
using Brimeto.Vce.Data.ManagedData.Import;
using Brimeto.Vce.Data.ManagedData.Export;
using Brimeto.Vce.UI.BaseCommands.Import;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Controls.PropertyGrid;
using Brimeto.Vce.ViewModel.Reports;

namespace GARTEBEX.UI.Commands
{
    ///<summary>
    /// A command for importing CSV data into a point cloud.
    ///</summary>
    [Guid("9F85C605-048E-4742-94E7-951080CB4A73")]
    [Command]
    public class ImportCSVIntoPointCloudCmd : CommandBaseJapan, ICommandIconExtension, Brimeto.Vce.License.ILicense
    {
        ImportCSVIntoPointCloudCmdUI _commandUi;
        IImportService _importService;

        public ImportCSVIntoPointCloudCmd (IImportService importService)
        {
            _importService = importService;
            this.IsExclusive = true;
        }

        /// <summary>
        /// Where the command should appear in the tool palettes
        /// </summary>
        protected override string NamedDestination
        {
            get { return IrmStrongTypes.Tool.VerXX0ImportCSVIntoCur00PointCloudTool; }
        }

        /// <summary>
        /// The key for this command.
        /// </summary>
        public override string Key { get { return IrmStrongTypes.Command.CommandImportCSVIntoCurDataAsPointCloudCommand; } }

        /// <summary>
        /// The name and caption of this command, taken from the string table.
        /// </summary>
        public override string CommandName { get { return StrongTypedStringTable.ImportCSVIntoPointCloud_CommandName; } }
        public override string Caption { get { return StrongTypedStringTable.ImportCSVIntoPointCloud_Caption; } }

        /// <summary>
        /// Gets the tool category that this command will appear in.
        /// </summary>
        public override string Category { get { return ToolCategoryStrings.Reports; } }

        /// <summary>
        /// Gets the help topic.
        /// </summary>
        /// <value>The help topic.</value>
        public override string HelpTopic { get { return IrmStrongTypes.TabCommandsJa.PointCloudImportFromCsvJa; } }

        /// <summary>
        /// Tool properties and access
        /// </summary>
        public override ContainerControl CommandUI
        {
            get { return _commandUi; }
        }
        public override IRasterBitmap ImageSmall { get { return GetCommandImage(IrmStrongTypes.TabCommands.PointCloudImportFromCsvRibbonBarTool, true); } }
        public override void ToolClick (ToolClickEventArgs e)
        {
            _commandUi.ToolClick(e);
        }

        /// <summary>
        /// Updates the state of this command on the toolbars from data supplied by the project.
        ///</summary>
        ///<param name="Tool">The Tool being updated</param>
        ///<param name="CurrentProject">The current project open in VCE, null if no projects are open</param>
        public override void UpdateTool (ToolBase Tool, UIProject CurrentProject)
        {
            Tool.SharedProps.Enabled = CurrentProject != null;              // Disable the tool when no project is open
        }

        /// <summary>
        /// Method called to execute (run) the command - will show the command UI.
        /// </summary>
        /// <param name="Parameters"></param>
        public override void Execute (params Object[] Parameters)
        {
            if (_commandUi == null)
                _commandUi = new ImportCSVIntoPointCloudCmdUI(this, _importService);
            ShowCommand();
        }
        
        
        public override Brimeto.Vce.License.Feature[] LicenseCodes
        {
            get { return new Brimeto.Vce.License.Feature[] { Brimeto.Vce.License.Feature.vcEdit_or_PLES }; }
        }
    }
}
