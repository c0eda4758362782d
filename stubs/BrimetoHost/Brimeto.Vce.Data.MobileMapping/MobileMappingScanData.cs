// Stand-in for the host SDK's point cloud made from a mobile-mapping scan (Brimeto.Vce.Data.MobileMapping): its serial
// number and the colour it is drawn in.
using System.Drawing;

namespace Brimeto.Vce.Data.MobileMapping
{
    public class MobileMappingScanData
    {
        public uint SerialNumber { get; set; }

        public Color Color { get; set; }
    }
}
