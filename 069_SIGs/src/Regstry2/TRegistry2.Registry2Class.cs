namespace Regstry2
{
    public partial class TRegistry2
    {
        public partial class Registry2Class
        {
            /// <summary>
            /// The one class reference of TRegistry2, made by the static constructor.
            /// </summary>
            public static Registry2Class Registry2Instance;
        }
    }
}
