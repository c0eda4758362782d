/*
 * A hidden variant of the report list command: it inherits the dropdown filling, enabling and
 * execution of AccuracyVerificationTestReports, but answers to its own key and "ATPavement" name
 * and caption, and its base constructor subscribes one more dropdown handler.
 */
using Infragistics.Win.UltraWinToolbars;
using System.Runtime.InteropServices;
using Brimeto.Sdk.UI;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core.Components;

namespace GARTEBEX.UI.Commands
{
    [CommandAttribute]
    [GuidAttribute("71214797-9387-443E-A851-90FF26C8C6D7")]
    public class AccuracyVerificationTestReportItems : AccuracyVerificationTestReports {
        /// <summary>
        /// The handler it inherits compares against the base's constant, not this property, so this
        /// key changes only this command's identity and its first list item's key.
        /// </summary>
        public override string Key
        {
            get
            {
                return "AccuracyVerificationTestReport";
            }
        }

        public override string CommandName { get { return "ATPavement"; } }
        public override string Caption { get { return "ATPavement"; } }

        public override bool Hidden
        {
            get
            {
                return true;
            }
        }

        public AccuracyVerificationTestReportItems() : base()
        {

        }


    }
}
