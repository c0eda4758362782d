// Stand-in for Brimeto.Vce.Data.LandXML.JapaneseLandXMLSettingsHelper of the host application's SDK: the Japanese LandXML export settings kept with each profile view.
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Brimeto.Vce.Alignment;

namespace Brimeto.Vce.Data.LandXML
{
    public static class JapaneseLandXMLSettingsHelper
    {
        private static readonly ConditionalWeakTable<ProfileView, AlignmentSettings> stored = new ConditionalWeakTable<ProfileView, AlignmentSettings>();

        /// <summary>A profile view's settings: made from what was stored with the view, stored back by Store.</summary>
        public class AlignmentSettings
        {
            public AlignmentSettings(ProfileView view)
            {
                if (view != null && stored.TryGetValue(view, out AlignmentSettings kept))
                {
                    AdditionalStations = new List<double>(kept.AdditionalStations);
                    UseAdditionalStations = kept.UseAdditionalStations;
                    DesignGmType = kept.DesignGmType;
                    Side = kept.Side;
                    Classification = kept.Classification;
                    StationInterval = kept.StationInterval;
                    TrafficVolume = kept.TrafficVolume;
                    DesignSpeed = kept.DesignSpeed;
                    IsSingleLane = kept.IsSingleLane;
                }
            }

            /// <summary>The design's kind (road, river, ...), its side, its classification, the distance between exported stations, and the road's traffic, speed and lanes.</summary>
            public string DesignGmType { get; set; } = string.Empty;
            public string Side { get; set; } = string.Empty;
            public string Classification { get; set; } = string.Empty;
            public double StationInterval { get; set; } = 20.0;
            public string TrafficVolume { get; set; } = string.Empty;
            public string DesignSpeed { get; set; } = string.Empty;
            public bool IsSingleLane { get; set; }

            /// <summary>Whether the additional stations are exported.</summary>
            public bool UseAdditionalStations { get; set; }

            /// <summary>Stations exported besides the regular ones.</summary>
            public List<double> AdditionalStations { get; set; } = new List<double>();

            /// <summary>Keeps these settings with the view.</summary>
            public void Store(ProfileView view)
            {
                stored.Remove(view);
                stored.Add(view, this);
            }
        }
    }
}
