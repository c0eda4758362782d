using System.Collections.Generic;
using Brimeto.Vce.Interfaces.ProjectSettings;
using Brimeto.Vce.ReportEngine;

namespace GARTEBEX.UI.Reports
{
    /// <summary>
    /// What the report's partial files call and no first-commit file holds, written from the callers: the label and sheet
    /// options its properties page saves, the page's constructor and option rows (their texts are plain choices), the method
    /// captions and the default height offset.
    /// </summary>
    public partial class FinishedPavementReport
    {
        private bool mCheakStation;
        private bool mCheakLabelTri;
        private bool mCheakLabelNotTri;
        private bool mCheakLableArea;
        private bool mCheakSheetArea;
        private bool mCheakLableAvgElevation;
        private bool mCheakLableElevation;
        private ReportContentStyles mContentStyle;

        /// <summary>The report's settings under the scrambled names other versions of its files read them by: the tolerance,
        /// the height offset, the inspection kind and the bottom inspection source.</summary>
        private PavementToleranceSetting nf { get => tolerance_setting; set => tolerance_setting = value; }
        private double ny => height_offset;
        private InspectionValue nh => inspection_value;
        private uint no => under_inspection_entity_serial_number;
        private PavementToleranceSetting m_setting => tolerance_setting;
        private CalculationMethodType m_calculationMethod => calculation_method;
        private HeatmapColorSetting m_colors => heatmap_colorsetting;

        /// <summary>The station range the report is limited to (none until one is set) and the text put before each station
        /// (nothing sets it: empty).</summary>
        private double m_bgnSta = double.NaN;
        private double m_endSta = double.NaN;
        private string m_constructionName = string.Empty;

        /// <summary>The factor the tolerances are scaled by before they are compared with the grid errors (the tolerances are
        /// millimetres, as the report writes them, the errors metres) and what is added to a rounded coordinate written to LAS
        /// (a choice: 0).</summary>
        private const double _UnitScale = 0.001;
        private const double _Tolerance = 0.0;

        /// <summary>The caption of a calculation method (along the design: the thickness caption, as it measures thickness).</summary>
        public static string ToCalculationMethodString(CalculationMethodType method)
        {
            return method == CalculationMethodType.Altitude
                ? StrongTypedStringTable.FinishedPavementReport_CalculationMethodAltitude
                : StrongTypedStringTable.FinishedPavementReport_CalculationMethodThickness;
        }

        /// <summary>Default values of the report's settings.</summary>
        internal static class Parameters
        {
            /// <summary>No height correction (the calculator takes a missing offset as zero too).</summary>
            public const double DEFAULT_HEIGHT_OFFSET = 0.0;
        }

        private partial class ReportProperties
        {
            private readonly PGObjectData ow, ox, oy, oz, pa, pb, pc, ov;

            public ReportProperties(ReportBase report) : base(report)
            {
                var owner = (FinishedPavementReport)report;
                ov = new PGObjectData(owner.mContentStyle, "Content style", "How the report is written.", string.Empty,
                    new List<System.Attribute> { new System.ComponentModel.TypeConverterAttribute(typeof(ReportContentStyleTypeConverter)) }, true);
                ow = new PGObjectData(owner.mCheakStation, "Station", "Label the stations.", string.Empty);
                ox = new PGObjectData(owner.mCheakLableElevation, "Elevation", "Label the elevations.", string.Empty);
                oy = new PGObjectData(owner.mCheakLableAvgElevation, "Average elevation", "Label the average elevations.", string.Empty);
                oz = new PGObjectData(owner.mCheakLableArea, "Area", "Label the areas.", string.Empty);
                pa = new PGObjectData(owner.mCheakLabelTri, "Triangle labels", "Label the triangles.", string.Empty);
                pb = new PGObjectData(owner.mCheakLabelNotTri, "Other labels", "Label what is not a triangle.", string.Empty);
                pc = new PGObjectData(owner.mCheakSheetArea, "Area sheet", "Write the areas on their own sheet.", string.Empty);
                AddPropertyObjects(new List<PGObjectData> { ov, ow, ox, oy, oz, pa, pb, pc });
            }
        }
    }
}
