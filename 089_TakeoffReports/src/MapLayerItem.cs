/*
 * Pairs a layer name with an optional site name and renders them as display text.
 */
namespace Takeoff.Reports
{
    public class MapLayerItem
    {
        private string _layerName;
        private string _siteIName;

        public MapLayerItem(string layerName)
        {
            LayerName = layerName;
            // Empty rather than null, so the Length check in ToString works for single-argument
            // construction.
            SiteIName = "";
        }

        public MapLayerItem(string layerName, string siteIName)
        {
            LayerName = layerName;
            SiteIName = siteIName;
        }

        public string LayerName
        {
            get { return _layerName; }
            set { _layerName = value; }
        }

        public string SiteIName
        {
            get { return _siteIName; }
            set { _siteIName = value; }
        }

        public override string ToString()
        {
            var retVal = LayerName;

            // Example: "Roads" with site "North" yields "Roads [North]"; an empty site yields
            // "Roads".
            if (SiteIName.Length > 0)
            {
                retVal += " [" + SiteIName + "]";
            }

            return retVal;
        }
    }
}
