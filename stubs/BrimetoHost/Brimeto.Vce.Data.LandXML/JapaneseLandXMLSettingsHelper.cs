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
                    AdditionalStations = new List<double>(kept.AdditionalStations);
            }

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
