namespace SIGs
{
    public partial class TSIGDisplayProfileInfo
    {
        public partial class DisplayProfileInfoClass
        {
            /// <summary>
            /// The one class reference of TSIGDisplayProfileInfo, made by the static constructor.
            /// </summary>
            public static DisplayProfileInfoClass DisplayProfileInfoInstance;
        }
    }
}
