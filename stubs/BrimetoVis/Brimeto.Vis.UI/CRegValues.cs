// Stand-in for the host's Vis SDK: the registry value names the Vis commands keep their settings under; each is its own name.
namespace Brimeto.Vis.UI
{
    public static class CRegValues
    {
        public const string RV_AUTOPAN_ANIMATIONTIME = "AUTOPAN_ANIMATIONTIME";
        public const string RV_AUTOPAN_HORIZONTALSCROLLPERCENTAGE = "AUTOPAN_HORIZONTALSCROLLPERCENTAGE";
        public const string RV_AUTOPAN_VERTICALSCROLLPERCENTAGE = "AUTOPAN_VERTICALSCROLLPERCENTAGE";
        public const string RV_DEFAULTFRAMESIZE_HEIGHT = "DEFAULTFRAMESIZE_HEIGHT";
        public const string RV_DEFAULTFRAMESIZE_WIDTH = "DEFAULTFRAMESIZE_WIDTH";
        public const string RV_ENABLEAUTOPAN = "ENABLEAUTOPAN";
        public const string RV_EXTRACT_DEFAULT_BOTTOM = "EXTRACT_DEFAULT_BOTTOM";
        public const string RV_EXTRACT_DEFAULT_LEFT = "EXTRACT_DEFAULT_LEFT";
        public const string RV_EXTRACT_DEFAULT_RIGHT = "EXTRACT_DEFAULT_RIGHT";
        public const string RV_EXTRACT_DEFAULT_STATION = "EXTRACT_DEFAULT_STATION";
        public const string RV_EXTRACT_DEFAULT_STATIONING_FORMAT = "EXTRACT_DEFAULT_STATIONING_FORMAT";
        public const string RV_EXTRACT_DEFAULT_TOP = "EXTRACT_DEFAULT_TOP";
        public const string RV_KEYPOINTTHRESHOLD = "KEYPOINTTHRESHOLD";
        public const string RV_LABELTYPES = "LABELTYPES";
        public const string RV_SCROLLREGION_HORIZONTAL = "SCROLLREGION_HORIZONTAL";
        public const string RV_SCROLLREGION_VERTICAL = "SCROLLREGION_VERTICAL";
        public const string RV_SHOWVECTORDATA = "SHOWVECTORDATA";
        public const string RV_SNAPTOKEYPOINTS = "SNAPTOKEYPOINTS";
        public const string RV_STATION_INCREMENT = "STATION_INCREMENT";
    }
}
