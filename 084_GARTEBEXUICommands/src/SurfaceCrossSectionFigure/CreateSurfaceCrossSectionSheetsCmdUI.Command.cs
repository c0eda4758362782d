/*
 * Defines a toolbar command that opens the surface cross-section sheet panel. Execute creates the
 * panel once, handing it this command and the text-metrics service received by the constructor,
 * and then shows it through the base command. Tool clicks are forwarded to that panel, so
 * ToolClick relies on Execute having run first. The tool is enabled only while a project is
 * loaded, and the command reports a single license feature.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace GARTEBEX.UI.Commands.SurfaceCrossSectionFigure
{
    /// <summary>
    /// Brimeto.Vce.UI.BaseCommands.HighlightingCommandUIの実装クラス
    /// </summary>
    public partial class CreateSurfaceCrossSectionSheetsCmdUI : HighlightingCommandUI
    {
    }

    /// <summary>
    /// Brimeto.Vce.UI.BaseCommands.CommandBaseのカスタム実装クラス
    /// </summary>
    [CommandAttribute]
    [Guid("224EFFCD-B47A-4C5B-850C-EBD1A024CDA6")]
    public class CreateSurfaceCrossSectionSheetsCmd : CommandBaseJapan, ICommandIconExtension, Brimeto.Vce.License.ILicense
    {
        private readonly IQueryTextMetrics _queryTextMetrics;
        /// <summary>
        /// Created lazily by Execute and then reused, so later executions show the same panel
        /// instance and keep its state.
        /// </summary>
        private CreateSurfaceCrossSectionSheetsCmdUI _commandUI;

        public CreateSurfaceCrossSectionSheetsCmd(IQueryTextMetrics queryTextMetrics)
        {
            _queryTextMetrics = queryTextMetrics;
            // Set in the constructor so the base command is marked exclusive before any panel
            // exists.
            base.IsExclusive = true;
        }

        protected override string NamedDestination
        {
            get { return ""; }
        }

        public override string Key
        {
            get { return ""; }
        }

        public override string CommandName
        {
            get { return StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_CommandName; }
        }

        public override string Caption
        {
            get { return StrongTypedStringTable.CreateSurfaceCrossSectionSheetsCmd_Caption; }
        }

        public override string Category
        {
            get { return ToolCategoryStrings.Reports; }
        }

        public override ContainerControl CommandUI
        {
            // Returns null until Execute has created the panel.
            get { return _commandUI; }
        }

        public override IRasterBitmap ImageSmall
        {
            get { return base.GetCommandImage("", false); }
        }

        public override void ToolClick(ToolClickEventArgs e)
        {
            // Dereferences the panel directly, so it depends on Execute having already created it.
            _commandUI.ToolClick(e);
        }

        public override string HelpTopic
        {
            get { return ""; }
        }

        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            // Disables the tool when no project is open; any non-null project enables it, with no
            // further checks.
            if (CurrentProject == null)
            {
                Tool.SharedProps.Enabled = false;
                return;
            }
            Tool.SharedProps.Enabled = true;
        }

        public override void Execute(params object[] Parameters)
        {
            // Only the first execution builds the panel; the service stored at construction is
            // passed in here.
            if (_commandUI == null)
            {
                _commandUI = new CreateSurfaceCrossSectionSheetsCmdUI(this, _queryTextMetrics);
            }
            base.ShowCommand();
        }

        public override Feature[] LicenseCodes
        {
            get
            {
                // A new one-element array is built on each read of this property.
                Feature[] features = new Feature[1];
                features[0] = (Feature)6;
                return features;
            }
        }
    }
}
