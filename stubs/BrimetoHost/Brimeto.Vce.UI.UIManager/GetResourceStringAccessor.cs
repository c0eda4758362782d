// Stand-in for the host application's GetResourceStringAccessor: reads a string of the host's string table by its key. The host's table is not here, so a key reads as itself.
namespace Brimeto.Vce.UI.UIManager
{
    public static class GetResourceStringAccessor
    {
        public static string GetResourceString(string key)
        {
            return key;
        }
    }
}
