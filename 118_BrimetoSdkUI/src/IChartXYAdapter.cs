/*
 * An XY chart adapter with titles, named series given as arrays of double pairs and cleared
 * together, and read-only major tick counts per axis.
 */
namespace Brimeto.Sdk.UI
{
    public interface IChartXYAdapter : IUIElementAdapter, IHaveMarginConfig, IHandleLoadedAndUnloaded, IMouseEventAdapter
    {
        string ChartTitle { get; set; }

        string AxesTitle { get; set; }

        void AddChartSeries(string name, (double, double)[] points);

        void ClearChartSeries();

        int XAxisMajorTicks { get; }

        int YAxisMajorTicks { get; }
    }
}
