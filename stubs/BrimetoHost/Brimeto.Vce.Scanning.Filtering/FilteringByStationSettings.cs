// Stand-in for Brimeto.Vce.Scanning.Filtering.FilteringByStationSettings of the host application's point cloud filtering:
// which stations to filter around, how far, and the rule's name.
using System.Collections.Generic;

namespace Brimeto.Vce.Scanning.Filtering
{
    public class FilteringByStationSettings
    {
        public FilteringByStationSettings(List<StationInformation> stations, bool keepNearPoints, double distance, string ruleName)
        {
            Stations = stations;
            KeepNearPoints = keepNearPoints;
            Distance = distance;
            RuleName = ruleName;
        }

        public List<StationInformation> Stations { get; }
        public bool KeepNearPoints { get; }
        public double Distance { get; }
        public string RuleName { get; }
    }
}
