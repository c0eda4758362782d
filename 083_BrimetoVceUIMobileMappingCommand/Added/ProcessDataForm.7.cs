// Added: the fields of ProcessDataForm that ProcessDataForm.6.cs reads (its designer and field declarations are in no file).
using System.Collections.Generic;
using System.Windows.Forms;
using Brimeto.Vce.Data.MobileMapping;
using Brimeto.Vce.MobileMapping.Jobs;

namespace Brimeto.Vce.UI.MobileMappingCommands.MxdbCommands.ScanComputing
{
    public partial class ProcessDataForm : Form
    {
        // the mission whose runs are processed
        private MobileMappingMission aas;

        // the options of the scan generation
        private ScanProcessorOptions aau = new ScanProcessorOptions();

        // the runs selected for processing
        private List<MobileMappingRun2> aav = new List<MobileMappingRun2>();
    }
}
