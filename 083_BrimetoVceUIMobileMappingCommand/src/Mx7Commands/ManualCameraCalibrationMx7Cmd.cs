using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Infragistics.Win.UltraWinToolbars;
using Brimeto.Sdk.UI;
using Brimeto.Vce.UI.UIManager;
using Brimeto.Vce.UI.BaseCommands;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Utilities;
using Brimeto.Sdk.UserInterfaces;
using Brimeto.Vce.UI.Interfaces;
using Brimeto.Vce.UI.Hoops;
using Brimeto.Vce.Interfaces.SnapIn;
using Brimeto.Vce.UI.Controls;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.License;
using Brimeto.Vce.Interfaces.Components;
using Brimeto.Vce.Data.RawData;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Graphics;

namespace Brimeto.Vce.UI.MobileMappingCommands.Mx7Commands
{
    /// <summary>
    /// Manual Calibrate Camera
    /// </summary>
    [Brimeto.Vce.UI.UIManager.CommandAttribute()]
    [GuidAttribute("C3443E76-887C-45A3-B0F8-99232F87DF7A")]
    public class ManualCameraCalibrationMx7Cmd : CommandBase, ILicense
    {
        #region Private Variables       

        private ManualCameraCalibrationMx7CmdUI m_manualCameraCalibratioMx7nCmdCmdUI = null;

        /// <summary>
        /// Command Key
        /// </summary>
        public const string CommandKey = "ManualCameraCalibrationMx7";

        private uint m_currentRun = 0;

        private HoopsRunViewMx7 m_currentView = null;

        #endregion

        #region Public Methods
        /// <summary>
        /// CommandUI
        /// </summary>
        public override ContainerControl CommandUI
        {
            get
            {
                return m_manualCameraCalibratioMx7nCmdCmdUI;
            }
        }

        /// <summary>
        /// Current Run
        /// </summary>
        public uint CurrentRun { get => m_currentRun; private set => m_currentRun = value; }

        /// <summary>
        /// Current View
        /// </summary>
        public HoopsRunViewMx7 CurrentView { get => m_currentView; private set => m_currentView = value; }

        /// <summary>
        /// Key
        /// </summary>
        public override string Key
        {
            get { return ManualCameraCalibrationMx7Cmd.CommandKey; } 
        }

        /// <summary>
        /// Name of the command
        /// </summary>
        public override string CommandName 
        { 
            get 
            { 
                return AssemblyContext.GetResourceString(this.Key + "_Name"); 
            } 
        }

        /// <summary>
        /// Denotes if the command is hidden or not
        /// </summary>
        public override bool Hidden
        {
            get;
            set; // unnecessary because base allows get & set, but it clarifies intention
        }

        /// <summary>
        /// Caption of the command
        /// </summary>
        public override string Caption 
        { 
            get 
            {
                return AssemblyContext.GetResourceString(this.Key + "_Caption");
            } 
        }

        /// <summary>
        /// Category of the command
        /// </summary>
        public override string Category 
        { 
            get 
            { 
                return ToolCategoryStrings.View; 
            } 
        }

        /// <summary>
        /// Overriden property for Small Image
        /// </summary>
        public override IRasterBitmap ImageSmall
        {
            get
            {
                return GetCommandImage(null);
            }
        }

        /// <summary>
        /// HelpTopic 
        /// </summary>
        public override string HelpTopic
        {
            get
            {
                return "Setup_Camera_Calibration.htm";
            }
        }

        /// <summary>
        /// Executes the command
        /// </summary>
        /// <param name="parameters"> Parameters</param>
        public override void Execute(params object[] parameters)
        {
            if (BrimetoOffice.TheOffice.CurrentProject == null)
                return;
            var project = BrimetoOffice.TheOffice.CurrentProject;

            var selections = GlobalSelection.SelectedMembers(project.VceCoreProject);

            // If no selection, or MMRuns selected
            if (selections.Count == 0) // current window is a run view
            {
                var currentRunView = this.GetCurrentRunView();
                if (currentRunView != null)
                {
                    CurrentRun = currentRunView.CurrentRun.SerialNumber;
                }
                else
                {
                    var mmContainer = MobileMappingContainer.GetUniqueInstance(project.VceCoreProject);
                    if (mmContainer != null && mmContainer.OfType<MobileMappingRun>().Any())
                        //Argument mm runs are accessed in reverse order in the container object. Last returns the first run
                        CurrentRun = mmContainer.OfType<MobileMappingRun>().Last().SerialNumber;
                }
            }
            else
            {
                foreach (ISnapIn gamRun in selections)
                {
                    // if selection is a mm run is selected -- simple
                    if (gamRun is MobileMappingRun)
                    {
                        CurrentRun = gamRun.SerialNumber;
                        break;
                    }
                    // if a photo station is selected, find the corresponding run, and go from there...
                    if (gamRun is RDPhotoStation)
                    {
                        RDPhotoStation imgStn = gamRun as RDPhotoStation;
                        ILayer layer = null;
                        LayerCollection globalLayers = (LayerCollection)project.VceCoreProject.GetMemberContainer(MandatoryContainers.Layers);
                        uint layerSn = imgStn.Layer;
                        layer = globalLayers.GetLayer(layerSn.ToString());
                        if (layer == null)
                            break;
                        uint[] members = layer.Members;
                        foreach (uint runSN in members)
                        {
                            ISnapIn sn = BrimetoOffice.TheOffice.CurrentProject.VceCoreProject.Concordance.Lookup(runSN);
                            if (sn is MobileMappingRun)
                            {
                                CurrentRun = sn.SerialNumber;
                                break;
                            }
                        }
                        break;
                    }
                }
            }

            // double-check a run was selected...
            if (CurrentRun != 0)
            {
                var currentRunView = this.GetCurrentRunView();
                if (currentRunView?.CurrentRun?.SerialNumber != CurrentRun)
                {
                    BrimetoOffice.TheOffice.CommandProcessor.ExecuteCommand("SetCurrentRun", true, new string[] { this.CurrentRun.ToString() });
                }
                this.CurrentView = this.GetCurrentRunView();
            }
            else
            {
                // Come out if there's no data
                return;
            }

            // When we find a MMRun, show it:
            if (this.CurrentRun != 0)
            {
                if (this.CurrentView != null)
                {
                    m_manualCameraCalibratioMx7nCmdCmdUI = new ManualCameraCalibrationMx7CmdUI(this);
                    ShowCommand();
                }
            }
        }

        /// <summary>
        /// UpdateTool
        /// </summary>
        /// <param name="Tool"></param>
        /// <param name="CurrentProject"></param>
        public override void UpdateTool(ToolBase Tool, UIProject CurrentProject)
        {
            bool newValue = CanBeExecuted(CurrentProject);

            // Set the properties only if require
            if (Tool.SharedProps.Enabled != newValue)
                Tool.SharedProps.Enabled = newValue;
        }

        #endregion Public Methods

        /// <summary>
        /// Required License Code
        /// </summary>
        public override Feature[] LicenseCodes
        {
            get
            {
                // A license key is assigned so that the command can only eb excecuted when the license key is activated.
                return new Feature[] { Feature.TblInsMmAll };
            }
        }

        #region Static Methods

        /// <summary>
        /// This method takes the project  member, checks if it is licensed and update/ enable or disable the menu accordingly
        /// </summary>
        /// <param name="currentProject">current project</param>
        /// <returns></returns>
        public static bool CanBeExecuted(UIProject currentProject)
        {
            if (currentProject != null && VceResources.Architecture == Architecture.Mx7)
            {
                var mmContainer = MobileMappingContainer.GetUniqueInstance(currentProject.VceCoreProject) as MobileMappingContainer;
                if (mmContainer != null && mmContainer.OfType<MobileMappingRun>().Any())
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        private HoopsRunViewMx7 GetCurrentRunView()
        {
            var views = BrimetoOffice.TheOffice.MainWindow.AppViewManager.Views;
            for (int i = 0; i < views.Length; i++)
            {
                IHoopsThreeDView hoopsView = views[i] as IHoopsThreeDView;
                if (hoopsView != null)
                {
                    if (hoopsView.IsMobileMappingStationView)
                    {
                        if (hoopsView is HoopsRunViewMx7)
                        {
                            return hoopsView as HoopsRunViewMx7;
                        }
                    }
                }
            }
            return null;
        }
    }
}
