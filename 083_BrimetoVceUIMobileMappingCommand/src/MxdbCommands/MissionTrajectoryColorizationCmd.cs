/*
 * Registers a toolbar command that colorizes the trajectories of every mobile-mapping mission in
 * the current project. Execute builds the command's UI window, stores the current project and its
 * mobile-mapping container in fields, and stops silently if the container holds no missions. With
 * no parameters it shows the UI; with exactly two, it parses the second as an integer mode and
 * passes that mode and the container to the shared colorization routine.
 * ApplyRealTimeAndProcessedColors copies the two trajectory colors from the UI window into the
 * container, so it depends on Execute having set both fields first.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Brimeto.Sdk.DiskIO;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Application.UI.Helpers;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Data.MobileMapping.Exceptions;
using Brimeto.Vce.Data.MobileMapping.Visualization;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.MobileMapping.ProjectData;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.UI.Hoops;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.UIManager;
using Viewer = Brimeto.Vce.UI.Hoops.HoopsView;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
    [Command]
    [Guid("C6D7CB10-DBA8-4351-8F25-9586A848F52D")]
    public class MissionTrajectoryColorizationCmd
        : CommandBase,
          ICommandIconExtension
    {
        /// <summary>
        /// The three fields are replaced on every Execute, so they always reflect the project that
        /// was current at the last run.
        /// </summary>
        private MissionTrajectoryColorizationCmdUI commandUI;
        private MobileMappingContainer mobileMappingContainer;
        private Project coreProject;

        /// <summary>
        /// Command creates its own UI window.
        /// </summary>
        public override ContainerControl CommandUI
        {
            get { return this.commandUI; }
        }

        /// <summary>
        /// Gets the key cmdname.
        /// </summary>
        /// <value>The key cmdname.</value>
        public override string Key
        {
            get { return MxdbCommandKeys.MissionTrajectoryColorization; }
        }

        /// <summary>
        /// Gets the caption.
        /// </summary>
        /// <value>The caption.</value>
        public override string Caption
        {
            get
            { 
                return AssemblyContext.GetResourceString(Key + MxdbStalUIKeys.MissionTrajectoryColorization.Caption);
            }
        }

        /// <summary>
        /// Gets the category.
        /// </summary>
        /// <value>The category.</value>
        public override string Category
        {
            get { return ToolCategoryStrings.Tools; }
        }

        /// <summary>
        /// Gets the image small.
        /// </summary>
        /// <value>The image small.</value>
        public override IRasterBitmap ImageSmall
        {
            get { return GetCommandImage(""); }
        }

        public override string CommandName
        {
            get { return AssemblyContext.GetResourceString(Key + ".Name"); }
        }

        /// <summary>
        /// Executes the command.
        /// </summary>
        /// <param name="Parameters">The command parameters.</param>
        public override void Execute(params object[] Parameters)
        {
            // The window is created before the mission check, so CommandUI is non-null after any
            // Execute, even one that returns early.
            this.commandUI = new MissionTrajectoryColorizationCmdUI(this);
            this.coreProject = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject;
            this.mobileMappingContainer = MobileMappingContainer.GetUniqueInstance(this.coreProject);
            // HasMissions reads the container field rather than its argument, so it must run after
            // the assignment above.
            if (!this.HasMissions(this.coreProject))
            {
                return;
            }
            // A null or empty parameter array means interactive use; any other count except two is
            // rejected.
            if ((Parameters == null) || (Parameters.Length == 0))
            {
                ShowCommand();
                return;
            }
            if (Parameters.Length != 2)
            {
                throw new ArgumentException("Incorrect Parameters. Two parameters required.");
            }
            int mode;
            // Parameters[0] is never read. The second element must be a string holding an integer:
            // for {"x", "2"} the mode is 2, while a boxed int becomes null under "as" and fails
            // TryParse.
            if (!int.TryParse(Parameters[1] as string, out mode))
            {
                throw new ArgumentException(
                    "Incorrect Parameters. Second Parameter is expected to be of type int except string.");
            }
            this.ColorizeAllMissions(mode, this.mobileMappingContainer);
        }

        /// <summary>
        /// UpdateTool gets called to update the UI state of the button.
        /// This method can be overridden to update enabled status, caption or checked state of the button.
        /// </summary>
        /// <param name="Tool">The tool.</param>
        /// <param name="CurrentProject"></param>
        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            // The button is enabled whenever a project is open, even one without missions; Execute
            // then simply returns.
            Tool.SharedProps.Enabled = (CurrentProject != null);
        }

        private bool HasMissions(Project project)
        {
            if (project == null)
            {
                return false;
            }
            if ((this.mobileMappingContainer != null))
            {
                // OfType keeps only mission entries, and Any stops at the first one found.
                return this.mobileMappingContainer.OfType<MobileMappingMission>().Any();
            }
            return false;
        }

        internal void ApplyRealTimeAndProcessedColors()
        {
            // Before any Execute the container is null and this does nothing; the UI field is read
            // without a check, so it also needs Execute's assignment.
            if ((this.mobileMappingContainer == null))
            {
                return;
            }
            this.mobileMappingContainer.ColorOfProcessedTrajectory = this.commandUI.ColorOfProcessedTrajectory;
            this.mobileMappingContainer.ColorOfRealTimeTrajectory = this.commandUI.ColorOfRealTimeTrajectory;
        }

        /// <summary>
        /// Only MobileMappingArgumentException is turned into an error dialog; any other exception
        /// from the colorization routine reaches the caller.
        /// </summary>
        public void ColorizeAllMissions(int mode, EntityContainerBase mmContainer)
        {
            try
            {
                MissionTrajectoryColorization.ColorizeAllMissions(mode, mmContainer);
            }
            catch (MobileMappingArgumentException argumentException)
            {
                VceMessageBox.ShowError(argumentException.Message, StrongTable.MissionTrajectoryColorizationCmd_ErrorMsgTitle);
            }
        }
    }
}
