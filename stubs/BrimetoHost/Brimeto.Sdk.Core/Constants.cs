// Stand-in for the host application's view constants: the kind of view a view window's title names.
namespace Brimeto.Sdk.Core
{
    public static class Constants
    {
        public const string VIEW_WINDOW_GRAPHICS = "Graphics";

        /// <summary>The projection a view's camera names before it was first set up (a saved state that starts with it holds no projection of its own).</summary>
        public const string InitialDisplayString = "initial";
    }
}
