namespace SIGs
{
    public partial class TSIGMapViewMousePositionChange
    {
        public partial class MapViewMousePositionChangeClass
        {
            /// <summary>
            /// The one class reference of TSIGMapViewMousePositionChange, made by the static constructor.
            /// </summary>
            public static MapViewMousePositionChangeClass MapViewMousePositionChangeInstance;
        }
    }
}
