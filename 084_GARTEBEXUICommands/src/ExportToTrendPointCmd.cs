/*
 * A toolbar command in the File category that opens an export dialog for the current project.
 * UpdateTool turns the tool on only while a project is present. Execute builds the dialog object
 * on first use, stores it in m_myUi and then calls ShowCommand. Later toolbar clicks go to that
 * same object through ToolClick, and CommandUI hands it to the host. Use of the command is tied to
 * a single license feature.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace GARTEBEX.UI.Commands
{
    [CommandAttribute()]
    [Guid("7E21D5DA-FB69-4A65-8142-FD26D130F706")]
    public class ExportToTrendPointCmd : CommandBaseJapan, ICommandIconExtension, ILicense
    {
        /// <summary>
        /// Created lazily by Execute and reused afterwards, so CommandUI returns null until the
        /// command has run once.
        /// </summary>
        private ExportToTrendPointCmdUI m_myUi;

        public ExportToTrendPointCmd() : base()
        {
            IsExclusive = false;
        }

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
                return "87F4216C-3597-453B-9BC6-65E88FA8446A"; //This must be unique, and consistent.  Do not change once released.
            }
        }

        public override string CommandName
        {
            get
            {
                return StrongTypedStringTable.ExportToTrendPoint_CommandName;
            }
        }

        public override string Caption
        {
            get
            {
                return StrongTypedStringTable.ExportToTrendPoint_Caption;
            }
        }

        public override string Category
        {
            get
            {
                return ToolCategoryStrings.File;
            }
        }

        public override ContainerControl CommandUI
        {
            get
            {
                return m_myUi;
            }
        }

        public override IRasterBitmap ImageSmall
        {
            get
            {
                return GetCommandImage("GARTEBEX.UI.TrendPointCommands.Resources.book_open_ok.ico", true);
            }
        }

        public override void ToolClick(ToolClickEventArgs e)
        {
            // Forwards the click unchanged to the dialog object, which exists only after Execute
            // has run.
            m_myUi.ToolClick(e);
        }

        public override string HelpTopic
        {
            get
            {
                return "Sds_Import_TPBRIDGEDELI";
            }
        }

        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            // The enabled state follows the project argument alone: null disables the tool, and
            // any project enables it.
            if (CurrentProject == null)
                Tool.SharedProps.Enabled = false;
            else
                Tool.SharedProps.Enabled = true;
        }

        public override void Execute(params object[] Parameters)
        {
            // Later runs reuse the existing dialog instance instead of building a new one, so
            // whatever it holds carries over between invocations.
            if (m_myUi == null)
            {
                m_myUi = new ExportToTrendPointCmdUI(this);
            }
            ShowCommand();
        }

        public override Feature[] LicenseCodes
        {
            get
            {
                // A new one-element array is built on each read.
                return new Feature[] { Feature.CoreLaunchPadEssentials };
            }
        }
    }
}
