// Stand-in for Brimeto.Vce.Data.RawData.AntennaInfo of the host application's SDK: an antenna set up on a point as the reports read it: its name, measured height and how it was measured.
namespace Brimeto.Vce.Data.RawData
{
    public class AntennaInfo
    {
        public string Name { get; set; } = string.Empty;
        public double Height { get; set; }
        /// <summary>The height of the antenna phase centre.</summary>
        public double HeightAPC { get; set; }
        public AntennaMeasurementMethod MeasurementMethodType { get; set; }
        public string MeasurementMethod => MeasurementMethodType.ToString();
    }
}
