using System;
using static GARTEBEX.Common.JapanResources.JapanResourceKeys;
using System.Runtime.InteropServices;
using Brimeto.Sdk;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.Construction;
using Brimeto.Sdk.Alignment;
using Brimeto.Sdk.Geometry;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;

namespace GARTEBEX.UI.CrackCommands.MeasureCracks
{
    [CommandAttribute()]
    [Guid("68FF2E7A-829C-422F-BDC0-6CCDEE2C7712")]
    public class CracksDisplaySettingsCmd : CrackCommandBaseJapan, ICommandIconExtension
    {
        #region "Private data members"

        private CracksDisplaySettingsUI _cracksDpSettingsUI = null;
        #endregion

        #region Command Virtual functions

        /// <summary>
        /// Gets the command key
        /// </summary>
        public override System.String Key
        {
            get { return CrackDisplaySettingsCommandKey; }
        }

        /// <summary>
        /// Gets localized name of the command
        /// </summary>
        public override string CommandName
        {
            get { return StrongTypedStringTable.CracksDisplaySettings_CommandName; }
        }

        /// <summary>
        /// Gets localized name of the command if available
        /// </summary>
        public override string Caption
        {
            get { return StrongTypedStringTable.CracksDisplaySettings_Caption; }
        }

        /// <summary>
        /// Category in Manage Shortcut dialog
        /// </summary>
        public override System.String Category
        {
            get { return ToolCategoryStrings.Survey ; }
        }

       
        /// <summary>
        /// Gets the icon of the command
        /// </summary>
        public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall
        {
            get
            {
                return GetCommandImage(null, true);
            }
        }

        /// <summary>
        /// Gets the command UI
        /// </summary>
        public override ContainerControl CommandUI
        {
            get
            {
                return _cracksDpSettingsUI;
            }
        }

        /// <summary>
        /// Gets the help topic
        /// </summary>
        public override System.String HelpTopic
        {
            get { return HtmlHelpMap.Topics.CrackDisplaySettingsCmd; }
        }

        /// <summary>
        /// Gets the command's named destination
        /// </summary>
        protected override String NamedDestination
        {
            get { return NamedDestinations.Id.CrackDisplaySettingsCmd; }
        }
        #endregion

        #region Command Constructor
        public CracksDisplaySettingsCmd() : base()
        {
            IsExclusive = false;
        }
        #endregion

        #region ICommand Virtual functions
        /// <summary>
        /// Executes the command with the given parameters
        /// </summary>
        /// <param name="parameters"></param>
        public override void Execute(params Object[] parameters)
        {
            if (_cracksDpSettingsUI == null)
            {
                _cracksDpSettingsUI = new CracksDisplaySettingsUI(this);
            }

            ShowCommand();
        }

        /// <summary>
        /// Updates the tool state
        /// </summary>
        /// <param name="tool"></param>
        /// <param name="currentProject"></param>
        public override void UpdateTool(ToolBase tool, UIProject currentProject)
        {
            //Enable tool if a project is active else disable it
            if (currentProject == null)
                tool.SharedProps.Enabled = false;
            else
                tool.SharedProps.Enabled = true;
        }
        #endregion
    }
}
