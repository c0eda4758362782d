// Stand-in for the host application's view constants: the kind of view a view window's title names.
namespace Brimeto.Sdk.Core
{
    public static class Constants
    {
        public const string VIEW_WINDOW_GRAPHICS = "Graphics";
    }
}
