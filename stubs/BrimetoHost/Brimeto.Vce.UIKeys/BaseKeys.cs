// Stand-in for Brimeto.Vce.UIKeys.BaseKeys of the host application's SDK: the keys of the host's base UI commands, as the
// panels name them (each command's key is its name), and the target the surface-to-layer mapping is run for.
namespace Brimeto.Vce.UIKeys
{
    public static class BaseKeys
    {
        /// <summary>The host command that maps the surfaces to layers.</summary>
        public static class MapSurfaceToLayerCmd
        {
            public const string Key = "MapSurfaceToLayerCmd";
        }

        /// <summary>The host command that uses a data map on the project's layers.</summary>
        public static class UseDataMapCmd
        {
            public const string Key = "UseDataMapCmd";
        }

        /// <summary>What a command is run for: the project's dynamic (recomputed) surfaces.</summary>
        public static class CT
        {
            public const string Dynamics = "Dynamics";
        }
    }
}
