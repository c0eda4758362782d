// Stand-in for Brimeto.Vce.MobileMapping.Jobs.POSPac.BatchResult of the host application: a POSPac batch run's result on a
// mission's POSPac project, whose plots POSPac's own viewer shows. POSPac is an outside program that is not here: the
// stand-in says so.
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.UI.Controls;

namespace Brimeto.Vce.MobileMapping.Jobs.POSPac
{
    public class BatchResult
    {
        public BatchResult(MobileMappingMission mission, string posPacProjectFolder, string posbatFolder)
        {
            Mission = mission;
            PosPacProjectFolder = posPacProjectFolder;
            PosbatFolder = posbatFolder;
        }

        public MobileMappingMission Mission { get; }
        public string PosPacProjectFolder { get; }
        public string PosbatFolder { get; }

        /// <summary>Tells the user the POSPac batch program was not found.</summary>
        public static void PosPacExeNotFound() => VceMessageBox.ShowError("The POSPac batch program (posbat.exe) was not found.");

        /// <summary>Shows the POSPac project's plots in POSPac's viewer, which is not here.</summary>
        public void ShowPlots() => VceMessageBox.ShowError("POSPac's plot viewer is not here: the plots of " + PosPacProjectFolder + " can't be shown.");
    
    
        /// <summary>Makes the computed trajectory the mission's (POSPac computed none here: nothing to apply).</summary>
        public void ApplyTrajectory() => VceMessageBox.ShowError("POSPac is not here: no computed trajectory of " + PosPacProjectFolder + " to apply.");

        /// <summary>Shows the computed trajectory (POSPac computed none here).</summary>
        public void ShowTrajectory() => VceMessageBox.ShowError("POSPac is not here: no computed trajectory of " + PosPacProjectFolder + " to show.");

        /// <summary>Opens POSPac's quality report, which is not here.</summary>
        public void OpenPdfReport() => VceMessageBox.ShowError("POSPac's quality report of " + PosPacProjectFolder + " is not here.");

        /// <summary>Forgets the computed trajectory (none is held).</summary>
        public void DiscardTrajectory()
        {
        }
    }
}
