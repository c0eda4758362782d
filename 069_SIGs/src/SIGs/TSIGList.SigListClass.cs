namespace SIGs
{
    public partial class TSIGList
    {
        public partial class SigListClass
        {
            /// <summary>
            /// The one class reference of TSIGList, made by the static constructor.
            /// </summary>
            public static SigListClass SigListInstance;
        }
    }
}
