namespace SIGs
{
    public partial class TSIGBase
    {
        public partial class SigBaseClass
        {
            /// <summary>
            /// The one class reference of TSIGBase, made by the static constructor.
            /// </summary>
            public static SigBaseClass SigBaseInstance;
        }
    }
}
