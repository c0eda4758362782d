/*
 * Cycles or sets the point size used to draw point clouds, held in InputSettings.SdePointSize as
 * an index from 0 to 3, and keeps the toolbar icon matching that size. Execute accepts a single
 * int to set a size directly, as the small and medium commands pass. A single true bool leaves the
 * size alone and only refreshes the icon, and anything else steps to the next size. Icons come
 * from a temporary instance of the command for that size, and a real change is flagged and written
 * to the options store.
 */
using System;
using System.Runtime.InteropServices;
using Brimeto.DiskIO;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.GraphicsEngine.Extensions;
using Brimeto.Vce.License;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using BrimetoOffice = Brimeto.Vce.UI.UIManager.BrimetoOffice;

namespace Brimeto.Vce.UI.ScanningCommands
{
    [Command, Guid("DCEC7388-5960-4FF1-9B36-58AF687A1C62")]
    public class SwitchPointSizeCmd : CommandBase, ICommandIconExtension, ILicense
    {
        public override string Key { get { return ToolNames.SwitchPointSizeCmd; } }

        public override string Caption
        {
            get { return AssemblyContext.GetResourceString(Key + "_Caption", true); }
        }

        public override string Category
        {
            get { return ToolCategoryStrings.Hidden; }
        }

        public override string CommandName
        {
            get { return AssemblyContext.GetResourceString(Key + "_CommandName", true); }
        }

        public override IRasterBitmap ImageSmall
        {
            get { return GetImage(BrimetoOffice.TheOffice.ToolsManager.IconSetName, IconSize.small); }
        }

        public override void Execute(params object[] Parameters)
        {
            // Set only when the size actually changed or was cycled; at the end it decides whether
            // the change is flagged and persisted.
            bool ignoreCommandProcessor = false;
            // A single true bool skips both branches below, so only the icon is refreshed from the
            // current size.
            if (!(Parameters != null && (Parameters.Length == 1) && Parameters[0] is bool && (bool)Parameters[0]))
            {
                if (Parameters != null && (Parameters.Length == 1) && Parameters[0] is int)
                {
                    int pointSize = (int)Parameters[0];
                    // Only the upper bound is checked here; a value above 3 throws before any
                    // setting changes.
                    if (pointSize > 3) throw new InvalidOperationException("Specified point size is out of range (0-3).");
                    // Setting the size already in effect leaves the flag false, so nothing is
                    // flagged or saved.
                    if (InputSettings.SdePointSize != pointSize)
                    {
                        InputSettings.SdePointSize = pointSize;
                        ignoreCommandProcessor = true;

                    }
                }
                else
                {
                    ignoreCommandProcessor = true;
                    // Null, empty, false or multiple parameters cycle through the four sizes: 0 to
                    // 1, 1 to 2, 2 to 3, and 3 wraps back to 0.
                    InputSettings.SdePointSize = (InputSettings.SdePointSize + 1) % 4;
                }
            }
            UpdateToolProperties(InputSettings.SdePointSize);
            if (ignoreCommandProcessor)
            {
                InputSettings.PointCloudParametersChanged = true;
                // The new size is stored under the point cloud parameters settings group key.
                OptionsManager.SetValue(PointCloudParameters.SettingsGroupKey, InputSettings.SdePointSize);
            }
        }

        /// <summary>
        /// Picks the command whose icon represents the given size and copies its large and small
        /// images onto this command's tool; any size outside 0 to 3 throws.
        /// </summary>
        private void UpdateToolProperties(int pointSize)
        {
            CommandBase cmd = null;
            switch (pointSize)
            {
                case 0:
                    cmd = new SmallPointSizeCmd();
                    break;
                case 1:
                    cmd = new MediumPointSizeCmd();
                    break;
                case 2:
                    cmd = new LargePointSizeCmd();
                    break;
                case 3:
                    cmd = new BigPointSizeCmd();
                    break;
                default:
                    throw new InvalidOperationException("Cannot update point size tool image.");
            }

            if (cmd != null)
            {
              Tool.SharedProps.AppearancesLarge.Appearance.Image = cmd.GetImage(BrimetoOffice.TheOffice.ToolsManager.IconSetName, IconSize.large).ToBitmap(false);
              Tool.SharedProps.AppearancesSmall.Appearance.Image = cmd.GetImage(BrimetoOffice.TheOffice.ToolsManager.IconSetName, IconSize.small).ToBitmap(false);
            }
        }

        public override void UpdateTool(Infragistics.Win.UltraWinToolbars.ToolBase Tool, UIProject CurrentProject)
        {
            // Re-syncs the icon with the stored size on every tool update, before setting the
            // enabled state.
            UpdateToolProperties(InputSettings.SdePointSize);
            if (CurrentProject != null)
            {
                Tool.SharedProps.Enabled = true;
            }
            else
            {
                Tool.SharedProps.Enabled = false;
            }
        }

        public override bool Hidden
        {
            get { return true; }
        }
        public override Feature[] LicenseCodes => new[]{Feature.None};
    }
}
