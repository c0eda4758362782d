namespace SIGs
{
    public partial class TSIGPositionChange
    {
        public partial class PositionChangeClass
        {
            /// <summary>
            /// The one class reference of TSIGPositionChange, made by the static constructor.
            /// </summary>
            public static PositionChangeClass PositionChangeInstance;
        }
    }
}
