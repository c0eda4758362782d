// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.PlotSettings: the plot settings of a layout (device, paper, scale, area).
using Itjp.Ijcad.Geometry;

namespace Itjp.Ijcad.DatabaseServices
{
    public class PlotSettings : DBObject
    {
        public PlotSettings(bool modelType) { ModelType = modelType; }

        public bool ModelType { get; internal set; }
        public string PlotConfigurationName { get; internal set; } = "None";
        public string CanonicalMediaName { get; internal set; } = "";
        public Point2d PlotPaperSize { get; internal set; }
        public Extents2d PlotPaperMargins { get; internal set; }
        public PlotPaperUnit PlotPaperUnits { get; internal set; } = PlotPaperUnit.Millimeters;
        public PlotRotation PlotRotation { get; internal set; }
        public PlotType PlotType { get; internal set; } = PlotType.Extents;
        public bool UseStandardScale { get; internal set; }
        public StdScaleType StdScaleType { get; internal set; }
        public double StdScale { get; internal set; } = 1.0;
        public CustomScale CustomPrintScale { get; internal set; } = new CustomScale(1, 1);
        public Extents2d PlotWindowArea { get; internal set; }
        public bool PlotCentered { get; internal set; }
        public bool PrintLineweights { get; set; }
        public PlotSettingsShadePlotType ShadePlot { get; set; }

        /// <summary>Takes every setting of another plot settings object.</summary>
        public void CopyFrom(DBObject other)
        {
            if (!(other is PlotSettings o)) throw new Runtime.Exception(Runtime.ErrorStatus.WrongObjectType);
            ModelType = o.ModelType;
            PlotConfigurationName = o.PlotConfigurationName;
            CanonicalMediaName = o.CanonicalMediaName;
            PlotPaperSize = o.PlotPaperSize;
            PlotPaperMargins = o.PlotPaperMargins;
            PlotPaperUnits = o.PlotPaperUnits;
            PlotRotation = o.PlotRotation;
            PlotType = o.PlotType;
            UseStandardScale = o.UseStandardScale;
            StdScaleType = o.StdScaleType;
            StdScale = o.StdScale;
            CustomPrintScale = o.CustomPrintScale;
            PlotWindowArea = o.PlotWindowArea;
            PlotCentered = o.PlotCentered;
            PrintLineweights = o.PrintLineweights;
            ShadePlot = o.ShadePlot;
        }
    }
}
