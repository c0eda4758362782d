/*
 * A toolbar command that shows a crack-image placement panel for data from an import. The host
 * first passes an ImportInfo through PostProcessCommandInitialize, and Execute does nothing until
 * that value is set. Execute then creates the PlaceCrackImagesUI once, hands it this command, and
 * shows it through the base class. UpdateTool enables the tool only while a project is open.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using GARTEBEX.UI.CrackCommands.Data;
using Brimeto.Sdk.ModelType.VCE4;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Data.Import;
using Brimeto.Vce.Data.Interfaces;
using Brimeto.Vce.Data.Schema;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;


namespace GARTEBEX.UI.CrackCommands.MeasureCracks
{
    [global::Brimeto.Vce.UI.UIManager.CommandAttribute]
    [System.Runtime.InteropServices.Guid("354F0D79-9E8A-44C1-91F7-3ECE1EEF0A27")]
    public class PlaceCrackImagesCmd : CrackCommandBaseJapan, global::Brimeto.Sdk.UI.ICommandIconExtension, ILicense, IPostProcessCommand
    {
        private PlaceCrackImagesUI commandUI;

        public override string Key { get { return "GARTEBEX.UI.CrackCommands.MeasureCracks.PlaceCrackImagesCmd"; } }
        public override string CommandName { get { return StrongTypedStringTable.PlaceCrackImages_CommandName; } }
        public override string Caption { get { return StrongTypedStringTable.PlaceCrackImages_Caption; } }
        public override string Category { get { return ToolCategoryStrings.Survey; } }
        public override IRasterBitmap ImageSmall { get { return this.GetCommandImage(null, false); } }
        public override ContainerControl CommandUI
		{
			get { return this.commandUI; }
		}
		public override string HelpTopic
		{
			get { return ""; }
		}
		protected override string NamedDestination => VisibilitySubView.UPGRADE;

        private ImportInfo importInfo;

        private ePostProcessResult postProcessResult;

		public ImportInfo ImportInfo => this.importInfo;

        public PlaceCrackImagesCmd()
        {
            this.IsExclusive = false;
        }

        public override void Execute(params object[] parameters)
        {
            // Execute returns without showing anything until PostProcessCommandInitialize has
            // stored an ImportInfo.
            if (this.importInfo == null)
			{
				return;
			}
			// The panel is built on the first run and the same instance is shown on later calls.
			if (this.commandUI == null)
			{
				this.commandUI = new PlaceCrackImagesUI(this);
			}
			base.ShowCommand();
		}

        public override void UpdateTool(ToolBase tool, UIProject currentProject)
        {
            // The tool is disabled without a project; any open project enables it, whatever its
            // contents.
            if (currentProject == null)
			{
				tool.SharedProps.Enabled = false;
				return;
			}
			tool.SharedProps.Enabled = true;
		}

        public void PostProcessCommandInitialize(object initObject)
		{
			// The as cast stores null for a null argument or one that is not an ImportInfo, which
			// leaves Execute inert.
			this.importInfo = (initObject as ImportInfo);
		}

        public ePostProcessResult PostProcessResult
		{
			get { return this.postProcessResult; }
		}

        public override Feature[] LicenseCodes
		{
			get
			{
				Feature[] array = new Feature[2];
				array[0] = Feature.LICENSE_BASIC;
				return array;
			}
		}
    }
}
