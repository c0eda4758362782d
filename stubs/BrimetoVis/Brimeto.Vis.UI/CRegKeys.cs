// Stand-in for the host's Vis SDK: the registry keys (and value names) the Vis commands keep their settings under; each is its own name.
namespace Brimeto.Vis.UI
{
    public static class CRegKeys
    {
        public const string LASTALIGNMENT = "LASTALIGNMENT";
        public const string LASTLAYERNAMES = "LASTLAYERNAMES";
        public const string LASTLINEARTYPE = "LASTLINEARTYPE";
        public const string LASTTBCNAMES = "LASTTBCNAMES";
        public const string RK_DEFAULTFRAMESIZE = "DEFAULTFRAMESIZE";
        public const string RK_DIGITIZATIONSETTINGS = "DIGITIZATIONSETTINGS";
        public const string RK_LABELTYPES = "LABELTYPES";
        public const string RK_LASTLABELS = "LASTLABELS";
        public const string RK_LASTTABNAMES = "LASTTABNAMES";
        public const string RK_PANORAMA_17 = "PANORAMA_17";
        public const string RK_WIZARD_161 = "WIZARD_161";
        public const string RV_CS_DATE_CANVAS_BOTTOM = "CS_DATE_CANVAS_BOTTOM";
        public const string RV_CS_DATE_CANVAS_LEFT = "CS_DATE_CANVAS_LEFT";
        public const string RV_CS_DATE_CANVAS_RIGHT = "CS_DATE_CANVAS_RIGHT";
        public const string RV_CS_DATE_CANVAS_TOP = "CS_DATE_CANVAS_TOP";
        public const string RV_CS_DATE_GRID_ELEV_BOTTOM = "CS_DATE_GRID_ELEV_BOTTOM";
        public const string RV_CS_DATE_GRID_ELEV_TOP = "CS_DATE_GRID_ELEV_TOP";
        public const string RV_CS_DATE_GRID_FRAME_ID = "CS_DATE_GRID_FRAME_ID";
        public const string RV_CS_DATE_GRID_OFFSET_LEFT = "CS_DATE_GRID_OFFSET_LEFT";
        public const string RV_CS_DATE_GRID_OFFSET_RIGHT = "CS_DATE_GRID_OFFSET_RIGHT";
        public const string RV_CS_DATE_LAYER_ID = "CS_DATE_LAYER_ID";
        public const string RV_CS_DATE_LAYER_NAME = "CS_DATE_LAYER_NAME";
        public const string RV_CS_DATE_NODE_CENTERLINE = "CS_DATE_NODE_CENTERLINE";
        public const string RV_CS_DATE_NODE_POINT = "CS_DATE_NODE_POINT";
        public const string RV_CS_DATE_POINT_CANVAS_X = "CS_DATE_POINT_CANVAS_X";
        public const string RV_CS_DATE_POINT_CANVAS_Y = "CS_DATE_POINT_CANVAS_Y";
        public const string RV_CS_DATE_POINT_ID = "CS_DATE_POINT_ID";
        public const string RV_CS_DATE_POINT_STRING = "CS_DATE_POINT_STRING";
        public const string RV_CS_DATE_STATION = "CS_DATE_STATION";
        public const string RV_CS_DATE_TARGET_LAYER_ID = "CS_DATE_TARGET_LAYER_ID";
        public const string RV_CS_DATE_TARGET_LAYER_NAME = "CS_DATE_TARGET_LAYER_NAME";
    }
}
