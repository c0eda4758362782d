namespace SeeThruRegistry
{
    public partial class TSeeThruRegistry
    {
        public partial class SeeThruRegistryClass
        {
            /// <summary>
            /// The one class reference of TSeeThruRegistry, made by the static constructor.
            /// </summary>
            public static SeeThruRegistryClass SeeThruRegistryInstance;
        }
    }
}
