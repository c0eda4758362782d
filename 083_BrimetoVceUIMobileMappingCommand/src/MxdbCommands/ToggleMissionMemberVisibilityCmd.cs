using System;
using System.Runtime.InteropServices;

using Infragistics.Win.UltraWinToolbars;

using Brimeto.Sdk.Coordinates.CoordinatesSystem;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Graphics;
using Brimeto.Vce.Graphics.TwoDimensions;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Hoops;
using Brimeto.Vce.UI.MobileMappingCommands.ProjectExplorer;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.Core;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.Interfaces.Client;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
    [CommandAttribute()]
    [Guid("B4A0096D-0DC9-4CAF-A05D-D000066CDBFD")]
    public class ToggleMissionMemberVisibilityCmd : CommandBase, Brimeto.Sdk.UI.ICommandIconExtension
    {
        #region Private members
        private Project m_project;
        #endregion

        #region Public overrides
        /// <summary>
        /// Absolute string identifier for the command.
        /// </summary>
        public override string Key { get { return "CRX.Commands.MobileMapping.ToggleMissionMemberVisibilityCmd"; } }

        /// <summary>
        /// Caption name of the command.
        /// </summary>
        public override string Caption { get { return Key; } }

        /// <summary>
        /// Category name of the command.
        /// </summary>
        public override string Category { get { return ToolCategoryStrings.View; } }

        /// <summary>
        /// Name of the command.
        /// </summary>
        public override string CommandName { get { return Key; } }

        /// <summary>
        /// Hide the command from the client.
        /// </summary>
        public override bool Hidden { get { return true; } }

        /// <summary>
        /// Small image for the command.
        /// </summary>
        public override IRasterBitmap ImageSmall { get { return GetCommandImage(null, true); } }

        /// <summary>
        /// HTML help topic to the command.
        /// </summary>
        public override string HelpTopic { get { return "mobilemapping_toggle_visibility_for_a_mission_member.htm"; } }

        /// <summary>
        /// Execution operations
        /// </summary>
        public override void Execute(params object[] Parameters)
        {
            try
            {
                m_project = VceUIManager.BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;

                if (m_project == null)
                    return;

                if (!(m_project.GetMemberContainer(MandatoryContainers.Traceability) is WorldView))
                    throw new NotSupportedException(
                        "Toggling Visibility of members from World coordinate system is not supported!");

                var parameters = ParsedParams.ParseCommandParameters(Parameters, m_project);

                if (!parameters.IsValid)
                    return;

                if (parameters.Member != null)
                    NodeHelper.ToggleMissionMemberVisibility(parameters.Member, parameters.Visibility,
                        parameters.PropagateForChildren, parameters.PropagateForParent);

                if (parameters.batchMember != null)
                    NodeHelper.ToggleMissionMemberVisibility(parameters.batchMember, parameters.Visibility,
                    parameters.PropagateForChildren, parameters.PropagateForParent);
            }
            catch (Exception ex)
            {
                if (ex is Brimeto.Vce.Coordinates.CoordinateSystemDefinition.OutOfBoundsException)
                    VceMessageBox.ShowError(StringTable.ViewMissionTrajectoryCmd_OutOfBoundsException);
                else
                    throw;
            }
        }

        /// <summary>
        /// Enables or disables the related tool
        /// </summary>
        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            Tool.SharedProps.Enabled = CurrentProject != null;
        }
        #endregion

        #region Private classes

        private class ParsedParams
        {
            /// <summary>
            /// Mission member which Visibility the command is toggling.
            /// </summary>
            public IMobileMappingMissionMember Member { get; private set; }

            /// <summary>
            /// Batch Mission member if the visibility toggling comes from a batch member such as a BatchRun, Batch Scans, etc.
            /// </summary>
            public IMobileMappingBatchMissionMember batchMember { get; private set; }

            /// <summary>
            /// Visibility to be assigned to member.
            /// </summary>
            public bool Visibility { get; private set; }

            /// <summary>
            /// Indicates if the member visibility change should be propagated to children as well.
            /// </summary>
            public bool PropagateForChildren { get; private set; }

            /// <summary>
            /// Indicates if the member visibility change should be propagated to parent at last level.
            /// </summary>
            public bool PropagateForParent { get; private set; }

            /// <summary>
            /// Result of the method call.
            /// </summary>
            public bool IsValid { get; private set; }

            /// <summary>
            /// Creates a new instance of the ParsedParams from the command parameters.
            /// </summary>
            /// <returns>Instance of a class which encapsulates command parameters.</returns>
            public static ParsedParams ParseCommandParameters(object[] Parameters, Project project)
            {
                var results = new ParsedParams {IsValid = false};

                try
                {
                    if (Parameters == null || (Parameters.Length == 0) || project == null) 
                        return results;

                    
                    if (Parameters[0] is uint)
                        results.Member = project.Concordance[(uint) Parameters[0]] as IMobileMappingMissionMember;
                    else return results;
                    if (results.Member == null)
                        results.batchMember = project.Concordance[(uint) Parameters[0]] as IMobileMappingBatchMissionMember;

                    if (Parameters[1] is bool)
                        results.Visibility = (bool) Parameters[1];
                    else return results;

                    if (Parameters[2] is bool)
                        results.PropagateForChildren = (bool) Parameters[2];
                    else return results;

                    if (Parameters[5] is bool)
                        results.PropagateForParent = (bool) Parameters[5];
                    else return results;
                }
                catch
                {
                    return results;
                }

                results.IsValid = true;
                return results;
            }
        }
        #endregion
    }
}
