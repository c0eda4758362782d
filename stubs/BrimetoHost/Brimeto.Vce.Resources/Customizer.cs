// Stand-in for Brimeto.Vce.Resources.Customizer of the host application: the host lets a customer replace its UI texts;
// the stand-in holds no replacements, so a text comes back as it is given.
namespace Brimeto.Vce.Resources
{
    public static class Customizer
    {
        public static string GetCustomizedString(string text) => text;
    }
}
