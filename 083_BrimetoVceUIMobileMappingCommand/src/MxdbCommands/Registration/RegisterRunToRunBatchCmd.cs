/*
 * Provides a toolbar command that opens a batch registration window for mobile-mapping runs.
 * UpdateTool records the current project and enables the tool only when that project has at least
 * one non-generic mission, as found by GetMissions. Execute first calls UpdateTool, refuses to go
 * on for a project without a name, and then creates the command UI once from the mission list.
 * Later calls show the same UI again while it has not been disposed.
 */
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Brimeto.Sdk.UI;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Registration;
using Brimeto.Vce.License;
using Brimeto.Vce.MobileMapping.Jobs;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using static Brimeto.Vce.UI.UIManager.BrimetoOffice;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.Registration
{
    [Command]
    [Guid("CA531C34-9135-492D-B859-8A036C659866")]
    public class RegisterRunToRunBatchCmd : CommandBase, ICommandIconExtension
    {
        /// <summary>
        /// Created only by a parameterless Execute and reused afterwards; it is returned through
        /// CommandUI.
        /// </summary>
        private RegisterRunToRunBatchCmdUI _cmdUI;

        /// <summary>
        /// Set by UpdateTool; Execute reads it right after calling UpdateTool.
        /// </summary>
        private UIProject _currentProject;
        private RunToRefRunRegistrationProcessor _registrationProcessor;
        /// <summary>
        /// Set to Traditional at the moment the command UI is created.
        /// </summary>
        private RegistrationType _registrationType;

        public RegisterRunToRunBatchCmd()
        {
            IsExclusive = true;
        }

        public RunToRefRunRegistrationProcessor RegistrationProcessor
        {
            get => _registrationProcessor;
            internal set => _registrationProcessor = value;
        }

        public RegistrationType RegistrationType
        {
            get => _registrationType;
            private set => _registrationType = value;
        }

        #region Properties/Methods overridden from CommandBase

        /// <see cref="T:Brimeto.Vce.UI.Interfaces.ICommand.Key" />
        public override string Key => "registerRunToRun";

        /// <see cref="M:Brimeto.Vce.UI.BaseCommands.CommandBase.Caption" />
        public override string Caption => StrongTable.MobileMappingRegisterRuns_Caption;

        public override string Category => ToolCategoryStrings.Tools;

        /// <see cref="M:Brimeto.Vce.UI.BaseCommands.CommandBase.CommandUI" />
        public override ContainerControl CommandUI => _cmdUI;

        /// <see cref="M:Brimeto.Vce.UI.BaseCommands.CommandBase.CommandName" />
        public override string CommandName => StrongTable.MobileMappingRegisterRuns_CommandName;

        /// <see cref="M:Brimeto.Vce.UI.BaseCommands.CommandBase.ImageSmall" />
        public override Brimeto.Sdk.UserInterfaces.IRasterBitmap ImageSmall => GetCommandImage();

        public override string HelpTopic => "UI/VCE.htm#MMTab/Registration_-_Batch_Registration_of_Runs_to_a_Reference_Run.htm";

        /// <see cref="M:Brimeto.Vce.UI.BaseCommands.CommandBase.Execute(System.Object[])" />
        public override void Execute(params object[] Parameters)
        {
            // Refreshes _currentProject and the tool's enabled state from the office's current
            // project before the checks below.
            UpdateTool(Tool, BrimetoOffice.TheOffice.CurrentProject);

            // A project without a name gets an error message, and no UI is created or shown.
            if (string.IsNullOrEmpty(_currentProject.VceCoreProject.ProjectName))
            {
                VceMessageBox.ShowError(StrongTable.RegisterRunToRunBatchCmd_ProjectNotSaved);
                return;
            }

            var missions = GetMissions(_currentProject);

            //If the command UI object has not been instantiated, create it now.
            if (_cmdUI == null)
            {
                // Only a call without parameters builds the UI; a call with parameters while no UI
                // exists reaches neither branch and does nothing.
                if (Parameters == null || Parameters.Length == 0)
                {
                    if (missions.Any(m => m == null)) return;

                    RegistrationType = RegistrationType.Traditional;

                    _cmdUI = new RegisterRunToRunBatchCmdUI(this, missions);
                    ShowCommand();
                    return;
                }
            }

            // An existing UI is shown again; once it is disposed, _cmdUI stays non-null, so
            // neither branch runs and nothing is shown.
            if (_cmdUI != null && !_cmdUI.IsDisposed)
            {
                ShowCommand();
                return;
            }
        }

        /// <see cref="M:Brimeto.Vce.UI.BaseCommands.CommandBase.UpdateTool(Infragistics.Win.UltraWinToolbars.ToolBase,Brimeto.Vce.UI.UIManager.UIProject)" />
        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            // With no project the tool is disabled and _currentProject keeps its old value.
            if (CurrentProject == null)
            {
                if (Tool.SharedProps.Enabled)
                {
                    Tool.SharedProps.Enabled = false;
                }

                return;
            }

            _currentProject = CurrentProject;

            // Enabled is written only when the value changes.
            var samePreviousValue = Tool.SharedProps.Enabled;

            // The tool is enabled exactly when at least one non-generic mission exists; for
            // example, a container holding only two generic missions gives an empty list, and the
            // tool is disabled.
            var currentValue = GetMissions(_currentProject).Any();

            if (samePreviousValue != currentValue)
            {
                Tool.SharedProps.Enabled = currentValue;
            }
        }

        #endregion

        #region Fields overridden from CommandBase

        /// <see cref="P:Brimeto.Vce.UI.BaseCommands.CommandBase.LicenseCodes" />
        public override Feature[] LicenseCodes
        { get { return new Feature[] { Feature.Product_Brimeto_Vce }; } }

        #endregion


        /// <summary>
        /// Builds a new list on every call, so callers never share it.
        /// </summary>
        private List<MobileMappingMission> GetMissions(UIProject project)
        {
            var missions = new List<MobileMappingMission>();
            // When no container comes back, the empty list is returned, which disables the tool in
            // UpdateTool.
            MobileMappingContainer mMC = MobileMappingContainer.GetUniqueInstance(project.VceCoreProject);

            if (mMC != null)
            {
                // OfType skips container items that are not missions; null entries and generic
                // missions are also left out.
                foreach (MobileMappingMission mission in mMC.OfType<MobileMappingMission>())
                {
                    if (mission != null)
                    {
                        if (!mission.IsGeneric)
                        {
                            missions.Add(mission);
                        }
                    }
                }
            }

            return missions;
        }
    }
}
