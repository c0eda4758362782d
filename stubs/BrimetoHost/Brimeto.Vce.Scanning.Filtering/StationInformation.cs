// Stand-in for Brimeto.Vce.Scanning.Filtering.StationInformation of the host application's point cloud filtering: a scanner
// station a filter works around.
namespace Brimeto.Vce.Scanning.Filtering
{
    public class StationInformation
    {
        public string Name { get; set; }
        public bool IsUsed { get; set; }
        public uint SerialNumber { get; set; }
    }
}
