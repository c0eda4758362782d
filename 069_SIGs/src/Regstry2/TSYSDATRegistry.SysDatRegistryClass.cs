namespace Regstry2
{
    public partial class TSYSDATRegistry
    {
        public partial class SysDatRegistryClass
        {
            /// <summary>
            /// The one class reference of TSYSDATRegistry, made by the static constructor.
            /// </summary>
            public static SysDatRegistryClass SysDatRegistryInstance;
        }
    }
}
