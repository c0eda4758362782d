// Stand-in for Brimeto.Vce.Data.RawData.AntennaInfoData of the host application's SDK: an antenna set up on a point: its type, measured height and serial number; HeightAPC is the height of the phase centre.
using Brimeto.Geodetic.Antenna;

namespace Brimeto.Vce.Data.RawData
{
    public class AntennaInfoData
    {
        public AntennaInfoData(Antenna antenna, double measuredHeight, double horizontalOffset, string serialNumber)
        {
            Antenna = antenna;
            MeasuredHeight = measuredHeight;
            HorizontalOffset = horizontalOffset;
            SerialNumber = serialNumber;
        }

        public Antenna Antenna { get; }
        public double MeasuredHeight { get; }
        public double HorizontalOffset { get; }
        public string SerialNumber { get; }

        public double HeightAPC => MeasuredHeight + (Antenna?.VerticalPhaseCenterOffset ?? 0);
    }
}
