namespace SIGs
{
    public partial class TSIGs
    {
        public partial class SigsClass
        {
            /// <summary>
            /// The one class reference of TSIGs, made by the static constructor.
            /// </summary>
            public static SigsClass SigsInstance;
        }
    }
}
