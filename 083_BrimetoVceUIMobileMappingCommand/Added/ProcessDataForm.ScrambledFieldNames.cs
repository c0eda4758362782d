// Added: the names ProcessDataForm.HelperClassesAndResultsForm.cs reads the form's mission, options and offered runs by (its version's names for the
// fields ProcessDataForm.cs declares): they read those fields.
using System.Collections.Generic;
using System.Windows.Forms;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.MobileMapping.Jobs;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.ScanComputing
{
    public partial class ProcessDataForm : Form
    {
        // the mission whose runs are processed
        private MobileMappingMission aas => mission;

        // the options of the scan generation
        private ScanProcessorOptions aau => scanProcessorOptions;

        // the runs offered for processing
        private IEnumerable<MobileMappingRun2> aav => selectedRuns;
    }
}
