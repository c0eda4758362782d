// Stand-in for the CAD system's Itjp.Ijcad.PlottingServices.PlotEngine. There is no plot driver with
// the stand-in: BeginPlot fails, so nothing is ever plotted.
using System;

namespace Itjp.Ijcad.PlottingServices
{
    public class PlotEngine : IDisposable
    {
        internal PlotEngine() { }

        public void BeginPlot(PlotProgressDialog dialog, object parameters)
        {
            throw new Runtime.Exception(Runtime.ErrorStatus.NotImplementedYet, "no plot driver is installed");
        }

        public void BeginDocument(PlotInfo info, string documentName, object parameters, int copies, bool plotToFile, string fileName) => NotBegun();
        public void BeginPage(PlotPageInfo pageInfo, PlotInfo plotInfo, bool lastPage, object parameters) => NotBegun();
        public void BeginGenerateGraphics(object parameters) => NotBegun();
        public void EndGenerateGraphics(object parameters) => NotBegun();
        public void EndPage(object parameters) => NotBegun();
        public void EndDocument(object parameters) => NotBegun();
        public void EndPlot(object parameters) { PlotFactory.ProcessPlotState = ProcessPlotState.NotPlotting; }

        private static void NotBegun() => throw new Runtime.Exception(Runtime.ErrorStatus.NotApplicable, "plot not begun");

        public void Destroy() { }
        public void Dispose() { }
    }
}
