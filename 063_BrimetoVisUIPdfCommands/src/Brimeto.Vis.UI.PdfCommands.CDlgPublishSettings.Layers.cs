// The layers of the open project, by name (CDlgPublishSettings and CWpExtractLineData use them).
namespace Brimeto.Vis.UI.PdfCommands {
    using System.Collections.Generic;
    using System.Linq;
    using Brimeto.Vce.Core.Components;
    using Brimeto.Vce.Interfaces.Client;
    using Brimeto.Vce.UI.UIManager;

    public partial class CDlgPublishSettings {
        public static Brimeto.Vis.Model.CResult LoadCyrarexLayers(out List<Layer> oLayers) {
            oLayers = new List<Layer>();
            UIProject oProject = BrimetoOffice.TheOffice?.CurrentProject;
            // Without a current project, oLayers is an empty list, not null.
            if (oProject == null) {
                return new Brimeto.Vis.Model.CResult(Brimeto.Vis.Model.WINERROR.INVALID_FUNCTION, StrongTypedStringTable.CSourceSheetGallery_ProjectNotSaved);
            }
            // Sorted by name ignoring case, using the current culture's ordering.
            oLayers = oProject.GetMemberContainer(MandatoryContainers.Layers).OfType<Layer>().OrderBy(l => l.Name, System.StringComparer.CurrentCultureIgnoreCase).ToList();
            return Brimeto.Vis.Model.CResult.Success;
        }
    }
}
