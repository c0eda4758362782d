/*
 * Describes a hidden toolbar command whose caption and name are read from resources keyed by its
 * full type name. It supplies no small icon and no license codes of its own. Unlike the other
 * commands here, it has no Command attribute. Its tool is enabled whenever a project is open.
 */
using System;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Vce.Interfaces.PointCloud;
using Brimeto.Vce.Cmd;

using Brimeto.Vce.Base;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.License;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.Scanning;
using Brimeto.Sdk.UI;

namespace Brimeto.Vce.UI.ScanningCommands
{
    /// <summary>
    /// Command for Remove Points in a region in point cloud database.
    /// </summary>
    [System.Runtime.InteropServices.Guid("F22C9835-A16A-4E28-A72A-EB7A710EB9B8")]
    public class RemovePointsCmd : Brimeto.Vce.UI.BaseCommands.CommandBase
    {
        #region ICommand implementation

        public override string Key
        {
            get
            {
                // The key comes from the assembly-wide lookup constant, the same value the other
                // commands in this assembly return.
                return Brimeto.Vce.UI.AssemblyInfo.LocalCommandLookUpKey;
            }
        }

        public override string Caption
        {
            get
            {
                // The key is the full type name plus ".Caption", here
                // "Brimeto.Vce.UI.ScanningCommands.RemovePointsCmd.Caption"; moving or renaming
                // the class changes the lookup.
                return AssemblyContext.GetResourceString(this.GetType().FullName + ".Caption");
            }
        }

        public override string Category
        {
            get
            {
                // The hidden category keeps the command out of the visible tool category lists.
                return Sdk.UI.ToolCategoryStrings.Hidden;
            }
        }

        public override string CommandName
        {
            get
            {
                return AssemblyContext.GetResourceString(this.GetType().FullName + ".Name");
            }
        }

        public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall
        {
            get
            {
                // No small image is supplied, so any display of this tool has no icon from this
                // command.
                return null;
            }
        }

        public override void Execute(params object[] Parameters)
        {
        }

        #endregion

        #region ITBCTool implementation

        /// <summary>
        /// Enabled simply mirrors whether CurrentProject is null, so any open project enables the
        /// tool.
        /// </summary>
        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            // only visible when there is a current project
            if (CurrentProject == null)
                Tool.SharedProps.Enabled = false;
            else
                Tool.SharedProps.Enabled = true;
        }

        #endregion

    }
}
