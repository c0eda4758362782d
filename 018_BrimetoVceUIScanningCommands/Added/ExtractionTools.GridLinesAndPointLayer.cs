// The two members of IExtractionTools (039) that ExtractionTools.cs does not hold (nothing calls them yet): the plan
// view's grid lines, the layer of all points.
using System.Linq;
using Brimeto.Vce.FeatureExtraction;
using static Brimeto.Vce.UI.UIManager.BrimetoOffice;

namespace Brimeto.Vce.UI.ScanningCommands
{
    public partial class ExtractionTools : IExtractionTools
    {
        /// <summary>Hides the plan view's grid lines; false when there is no plan view.</summary>
        public bool Hide2DViewGridLines()
        {
            var planView = GetPlanView(false);
            planView?.ToggleGrids(false);
            return planView != null;
        }

        /// <summary>The serial number of the project's first layer (the one all points can go to), 0 if it has none.</summary>
        public uint CYRAREXGetAllPointLayer()
        {
            var project = TheOffice.CurrentProject.VceCoreProject;
            var layer = project.GetMemberContainer(Brimeto.Vce.Interfaces.Client.MandatoryContainers.Layers).OfType<Brimeto.Vce.Core.Components.Layer>().FirstOrDefault();
            return layer?.SerialNumber ?? 0;
        }
    }
}
