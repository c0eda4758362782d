/*
 * Implements an exclusive toolbar command that opens a panel for turning cross-section sheets into
 * 3D. The tool is enabled only while a project is open. The first Execute creates the panel, which
 * is then kept and shown again on later runs. The command also declares the license feature it
 * requires.
 */
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.UI;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.UIManager;

namespace GARTEBEX.UI.Commands
{
    [Brimeto.Vce.UI.Interfaces.Command]
    [System.Runtime.InteropServices.Guid("20903C51-067E-43FC-81B5-EAD5170A529A")]
    public class TransformCrossSectionSheetTo3DCmd : CommandBaseJapan, ICommandIconExtension, ILicense
    {
        /// <summary>
        /// Null until the first Execute, so CommandUI returns null before then; after that the same
        /// panel instance, with its state, is reused.
        /// </summary>
        private TransformCrossSectionSheetTo3DCmdUI commandUI;

        protected override string NamedDestination
        {
            get
            {
                return d.daw("件種建検査チエッ径直り周", 62174);
            }
        }

        public override string Key
        {
            get
            {
                return d.daw("査検", 58907);
            }
        }

        public override string CommandName
        {
            get
            {
                return StrongTypedStringTable.TransformCrossSectionSheetTo3D_CommandName;
            }
        }
        
        public override string Caption
        {
            get
            {
                return StrongTypedStringTable.TransformCrossSectionSheetTo3D_Caption;
            }
        }

        public override string Category
        {
            get
            {
                return Brimeto.Sdk.UI.ToolCategoryStrings.Tools;
            }
        }

        public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall
        {
            get { return base.GetCommandImage(d.daw("るげグぐぞ", 59162), false); }
        }

        public override ContainerControl CommandUI
        {
            get
            {
                return this.commandUI;
            }
        }

        public override string HelpTopic
        {
            get { return d.daw("査検", 58757); }
        }

        public TransformCrossSectionSheetTo3DCmd()
        {
            base.IsExclusive = true;
        }

        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            // The only condition checked is whether a project exists; any non-null project enables
            // the tool.
            if (CurrentProject == null)
            {
                Tool.SharedProps.Enabled = false;
                return;
            }
            Tool.SharedProps.Enabled = true;
        }

        public override void Execute(params object[] Parameters)
        {
            // The panel is created lazily and receives this command so it can refer back to it.
            if (this.commandUI == null)
            {
                this.commandUI = new TransformCrossSectionSheetTo3DCmdUI(this);
            }
            // Runs on every Execute, whether or not the panel was just created; Parameters is not
            // used.
            base.ShowCommand();
        }

        //Implements public properties from interface type: ILicense
        public override Feature[] LicenseCodes
        {
            get
            {
                // Each read returns a new one-element array holding feature code 6.
                return new Feature[]
                {
                    (Feature)6
                };
            }
        }        
    }
}
