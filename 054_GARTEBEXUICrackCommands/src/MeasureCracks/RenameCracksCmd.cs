/*
 * Defines a toolbar command for renaming measured cracks. The host reads its key, captions,
 * category and icon from the properties, and enables the tool only while a project is open. On
 * execution the command builds its rename panel once and then shows it. The panel receives both
 * the analytics reporter and this command.
 */
using GARTEBEX.UI.Commands;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Brimeto.Sdk.Interfaces.Analytics;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;

namespace GARTEBEX.UI.CrackCommands.MeasureCracks
{
    [Command]
    [Guid("6396786A-E91F-4A50-81F4-D98DE4E7CC36")]
    public class RenameCracksCmd : CrackCommandBaseJapan, ICommandIconExtension, ILicense
	{
		public override string Key
		{
			get
			{
				return "Cracks.RenameMeasuredCracks";
			}
		}

		public override string CommandName
		{
			get
			{
				return StrongTypedStringTable.RenameCracks_CommandName;
			}
		}

		public override string Caption
		{
			get
			{
				return StrongTypedStringTable.RenameCracks_Caption;
			}
		}

		public override string Category
		{
			get
			{
				return ToolCategoryStrings.Point;
			}
		}

		public override IRasterBitmap ImageSmall
		{
			get
			{
				return base.GetCommandImage("icon_editpointsAttr_24.png", true);
			}
		}

		public override ContainerControl CommandUI
		{
			get
			{
				return this.ui;
			}
		}

		public override string HelpTopic
		{
			get
			{
				return "";
			}
		}

		protected override string NamedDestination
		{
			get
			{
				// Returns the same string as Key.
				return "Cracks.RenameMeasuredCracks";
			}
		}

		public RenameCracksCmd(IAnalyticsReporter analyticsReporter)
		{
			if (analyticsReporter == null)
			{
				throw new ArgumentNullException("analyticsReporter");
			}
			this._analyticsReporter = analyticsReporter;
			// Set in the constructor so the flag already holds before Execute is first called.
			base.IsExclusive = true;
		}

		public override void Execute(params object[] parameters)
		{
			// Only the first call creates the panel; later calls reuse it, so any state the panel
			// holds carries over between runs.
			if (this.ui == null)
			{
				this.ui = new RenameCracksUI(this._analyticsReporter, this);
			}
			base.ShowCommand();
		}

		public override void UpdateTool(Infragistics.Win.UltraWinToolbars.ToolBase tool, UIProject currentProject)
		{
			// With no open project the tool is disabled; any non-null project enables it.
			if (currentProject == null)
			{
				tool.SharedProps.Enabled = false;
				return;
			}
			tool.SharedProps.Enabled = true;
		}

        public override global::Brimeto.Vce.License.Feature[] LicenseCodes
        {
            get
            {
                // A new two-entry array is built on every read; only the second entry is assigned,
                // and the first keeps the enum's default value.
                global::Brimeto.Vce.License.Feature[] array = new global::Brimeto.Vce.License.Feature[2];
                array[1] = (global::Brimeto.Vce.License.Feature)30;
                return array;
            }
        }

        private RenameCracksUI ui;

		private IAnalyticsReporter _analyticsReporter;
	}
}
