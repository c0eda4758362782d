/*
 * Registers a reports command that opens POSPac comparison plots for every mobile-mapping mission
 * in the current project. UpdateTool enables the button only when a project is open and its
 * container holds at least one mission. Execute calls ShowPlots, which walks the missions one by
 * one: for each it locates the folder of the posbat executable, derives the mission's POSPac
 * project folder beneath the project's own folder, and hands the mission and both folders to a
 * BatchResult that shows the plots. A mission whose folder cannot be derived or does not exist on
 * disk is skipped without any message.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Brimeto.Sdk.Core;
using Brimeto.Sdk.DiskIO;
using Brimeto.Sdk.UI;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.Application.UI.Helpers;
using Brimeto.Vce.MobileMapping;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.MobileMapping.Jobs.POSPac;
using Brimeto.Vce.MobileMapping.ProjectData;
using Brimeto.Vce.UI.Hoops;
using UICore = Brimeto.Vce.UI.UIManager.BrimetoOffice;
using Viewer = Brimeto.Vce.UI.Hoops.HoopsView;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.MobileMapping.Helpers;
using MMConstants = Brimeto.Vce.MobileMapping.ProjectData.Constants;
using Brimeto.Sdk.Geometry;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands
{
    [UIManager.Command] // that host version had the command attribute in Brimeto.Vce.UI.Interfaces
    [Guid("99D555FA-6C5B-46F1-9DB6-A80FEF6EA4CE")]
    public class MissionTrajectoryPlotsCmd
        : Brimeto.Vce.UI.BaseCommands.CommandBase,
        ICommandIconExtension
    {
        /// <summary>
        /// The null-conditional chain yields null when no office or no project is open; the
        /// property is evaluated on each access, so it always follows the currently open project.
        /// </summary>
        private static Project CoreProject => UICore.TheOffice?.CurrentProject?.VceCoreProject;

        public override string Key
        {
            get { return MxdbCommandKeys.MissionTrajectoryPlots; }
        }

        /// <summary>
        /// Gets the caption.
        /// </summary>
        /// <value>The caption.</value>
        public override string Caption
        {
            get
            {
                return StrongTable.MissionTrajectoryPlots_Caption;
            }
        }

        public override string Category
        {
            get
            {
                return ToolCategoryStrings.Reports;
            }
        }

        /// <summary>
        /// Gets the string that UIManager uses to show in the ribbon bar, toolbar etc
        /// </summary>
        /// <value>All possible commands that execute on project selection</value>
        public override string CommandName
        {
            get
            {
                return StrongTable.MissionTrajectoryPlots_CommandName;
            }
        }

        public override bool Hidden
        {
            get
            {
                return false;
            }
        }

        public override IRasterBitmap ImageSmall
        {
            get { return GetCommandImage(""); }
        }

        /// <summary>
        /// Provides the help topic for the commands.
        /// </summary>
        public override string HelpTopic
        {
            get { return "html://contentsites/sites/brimetovce/2023July/trajectoryplots.html"; }
        }

        /// <summary>
        /// Executes the command using all needed information
        /// </summary>
        /// <param name="Parameters"></param>
        public override void Execute(params object[] Parameters)
        {
            ShowPlots();
        }

        /// <summary>
        /// Updates the tool.
        /// </summary>
        /// <param name="Tool">The tool.</param>
        /// <param name="CurrentProject">The current project.</param>
        public override void UpdateTool(ToolBase Tool, Brimeto.Vce.UI.UIManager.UIProject CurrentProject)
        {
            var currentProject = CurrentProject;
            if (currentProject == null)
            {
                Tool.SharedProps.Enabled = false;
                return;
            }
            // The button stays disabled unless the container holds at least one mission, which
            // keeps ShowPlots from running on an empty project.
            var missions = MobileMappingContainer.GetUniqueInstance(currentProject.VceCoreProject).OfType<MobileMappingMission>();
            if (missions == null || !missions.Any())
            {
                Tool.SharedProps.Enabled = false;
                return;
            }
            Tool.SharedProps.Enabled = true;
        }

        public void ShowPlots()
        {
            // Missions are handled in container order, each independently, so a skipped mission
            // does not stop the ones after it.
            var missions = MobileMappingContainer.GetUniqueInstance(CoreProject).OfType<MobileMappingMission>();
            foreach (var mission in missions)
            {
                CompareMissionDataToPOSPac(mission);
            }
        }

        private void CompareMissionDataToPOSPac(MobileMappingMission mission)
        {
            // The path is reduced to its folder before the check, so a bare file name without a
            // directory part also yields an empty string and is treated as not found.
            string posbatExe = MobileMappingHelper.LocatePosbatExecutable();
            posbatExe = Path.GetDirectoryName(posbatExe);
            if (string.IsNullOrWhiteSpace(posbatExe))
            {
                // Because this runs once per mission, a missing executable is reported for each
                // mission in the loop.
                BatchResult.PosPacExeNotFound();
                return;
            }
            //----- SetPOSPacProjectFolder
            //     Folder must exist and mission's PospacMissionProjName property must not be empty
            string posPacPrjPath;
            // The out value stays null when the folder cannot be derived, and Directory.Exists
            // returns false for null, so such missions fall through to the early return.
            SetPOSPacProjectFolder(mission, out posPacPrjPath);
            if (!Directory.Exists(posPacPrjPath))
            {
                return;
            }

            // BatchResult receives the folder of the executable, not the executable path itself.
            BatchResult bResult = new BatchResult(mission, posPacPrjPath, posbatExe);
            bResult.ShowPlots();
        }

        /// <summary>
        /// Sets full qualified path-to-Pospac project folder.
        /// </summary>
        /// <param name="mission">MM mission</param>
        /// <param name="posPacPrjPath">full project path</param>
        private void SetPOSPacProjectFolder(MobileMappingMission mission, out string posPacPrjPath)
        {
            string vceProjectPath = default(string);
            // Assigned before the try so the out parameter holds null if anything inside throws.
            posPacPrjPath = null;

            try
            {
                // Current offices project folder ('~/Projects')
                string relativeProjectFolder = Path.GetFileNameWithoutExtension(CoreProject.ProjectName);
                vceProjectPath = Path.GetDirectoryName(CoreProject.ProjectName);

                // Set full project path
                vceProjectPath = Path.Combine(vceProjectPath, relativeProjectFolder);
                if (!string.IsNullOrEmpty(vceProjectPath))
                {
                    // A blank PospacMissionProjName leaves the path null, so that mission is
                    // skipped.
                    if (!string.IsNullOrWhiteSpace(mission.PospacMissionProjName))
                    {
                        posPacPrjPath = Path.Combine(vceProjectPath, mission.PospacMissionProjName);
                    }//if (!string.IsNullOrWhiteSpace(mission.PospacMissionProjName))
                }//if ( !string.IsNullOrEmpty(vceProjectPath) ) 
            }
            catch
            {
            }
        }
    }
}
