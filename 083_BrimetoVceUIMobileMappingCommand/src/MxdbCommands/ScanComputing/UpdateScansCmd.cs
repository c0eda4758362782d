/*
 * A menu command registered under the key MM_UpdateScansCmd that opens the shared scan processing
 * form in refresh mode. Its name and caption are resource strings found by adding a suffix to Key.
 */
using System;
using System.Runtime.InteropServices;
using Brimeto.Sdk.UI;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using UIIcons = Brimeto.Vce.UI.Constants.Icons;
using Brimeto.Vce.Cmsl.Strings.CmmnStrings;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.Wrapper;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.UI.Controls;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.ScanComputing
{
    [Command]
    [Guid("5DAE874C-1DF3-4792-920F-3EC7B1939F66")]
    public class UpdateScansCmd : BaseProcessScansCmd, ILicense
    {
        #region Properties

        public override string Key
        {
            get { return "MM_UpdateScansCmd"; }
        }


        public override string CommandName
        {
            get 
            {
                // Looks up "MM_UpdateScansCmd_Name". The caption below uses
                // "MM_UpdateScansCmd_Caption" the same way.
                return AssemblyContext.GetResourceString(Key + "_Name", false);
            }
        }

        public override string Caption
        {
            get
            {
                return AssemblyContext.GetResourceString(Key + "_Caption", false);
            }
        }

        public override string Category
        {
            get
            {
                return ToolCategoryStrings.Edit;
            }
        }
        public override IRasterBitmap ImageSmall
        {
            get 
            {
                return GetCommandImage(null, false);
            }
        }

        public override string HelpTopic
        {
            get
            {
                return "VCE_Form_Refresh_Scans";
            }
        } 
        #endregion

        #region Methods
        public override void Execute(params object[] parameters)
        {
            // With no open project the command does nothing.
            if (BrimetoOffice.TheOffice.CurrentProject == null)
                return;

            // The form comes from the base class. Refresh is the one thing that sets this command
            // apart from the other scan processing commands.
            ShowProcessingForm(BrimetoOffice.TheOffice.MainWindow, ScanGenerationType.Refresh);
      }
        #endregion
    }
}
