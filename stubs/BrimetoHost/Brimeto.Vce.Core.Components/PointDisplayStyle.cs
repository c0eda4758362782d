// Stand-in for Brimeto.Vce.Core.Components.PointDisplayStyle of the host application's SDK: a view filter's display style
// for points: which of a point's coordinates, labels and symbol are drawn, as one settings value.
using System.Runtime.InteropServices;

namespace Brimeto.Vce.Core.Components
{
    [Guid("5b8e2f64-1d0c-4c7e-9a57-2f0e6a3c9d11")]
    public class PointDisplayStyle : EntityBase
    {
        public PointDisplayStyle(uint serialNumber) : base(serialNumber) { }

        /// <summary>What the style draws.</summary>
        public Settings Style { get; set; }

        public struct Settings
        {
            public Settings(bool styleOn, bool dynamicXYDisplayed, bool dynamicZDisplayed, bool dynamicCoordinateLabelsDisplayed,
                bool dynamicPointSymbol, bool staticPointNumberDisplayed, bool staticPointDescriptionDisplayed)
            {
                StyleOn = styleOn;
                DynamicXYDisplayed = dynamicXYDisplayed;
                DynamicZDisplayed = dynamicZDisplayed;
                DynamicCoordinateLabelsDisplayed = dynamicCoordinateLabelsDisplayed;
                DynamicPointSymbol = dynamicPointSymbol;
                StaticPointNumberDisplayed = staticPointNumberDisplayed;
                StaticPointDescriptionDisplayed = staticPointDescriptionDisplayed;
            }

            public bool StyleOn { get; }
            public bool DynamicXYDisplayed { get; }
            public bool DynamicZDisplayed { get; }
            public bool DynamicCoordinateLabelsDisplayed { get; }
            public bool DynamicPointSymbol { get; }
            public bool StaticPointNumberDisplayed { get; }
            public bool StaticPointDescriptionDisplayed { get; }
        }
    }
}
