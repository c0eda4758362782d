namespace SIGs
{
    public partial class TSIGMapViewMouseButtonChange
    {
        public partial class MapViewMouseButtonChangeClass
        {
            /// <summary>
            /// The one class reference of TSIGMapViewMouseButtonChange, made by the static constructor.
            /// </summary>
            public static MapViewMouseButtonChangeClass MapViewMouseButtonChangeInstance;
        }
    }
}
