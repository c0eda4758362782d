using System.Runtime.InteropServices;

using Infragistics.Win.UltraWinToolbars;

using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.BaseCommands;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
    [CommandAttribute()]
    [Guid("84A2875D-7186-4C62-932C-A479C735E572")]
    public class ViewMissionTrajectoryCmd : CommandBase, Brimeto.Sdk.UI.ICommandIconExtension
    {
        #region Private members
        private Project m_project;
        #endregion

        #region Public overrides
        /// <summary>
        /// Absolute string identifier for the command.
        /// </summary>
        public override string Key { get { return "Brimeto.Vce.UI.MobileMappingCommands.ViewMissionTrajectoryCmd"; } }

        /// <summary>
        /// Caption name of the command.
        /// </summary>
        public override string Caption { get { return StrongTable.ViewMissionTrajectory_Caption; } }

        /// <summary>
        /// Category name of the command.
        /// </summary>
        public override string Category { get { return ToolCategoryStrings.View; } }

        /// <summary>
        /// Name of the command.
        /// </summary>
        public override string CommandName { get { return StrongTable.ViewMissionTrajectory_CommandName; } }

        /// <summary>
        /// Small image for the command.
        /// </summary>
        public override IRasterBitmap ImageSmall { get { return GetCommandImage(null, true); } }

        /// <summary>
        /// HTML help topic to the command.
        /// </summary>
        public override string HelpTopic { get { return "mobilemapping_view_mission_trajectory.htm"; } }

        /// <summary>
        /// Enables or disables the related tool
        /// </summary>
        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            Tool.SharedProps.Enabled = CurrentProject != null;
        }
        #endregion
    }
}
