// Stand-in for Brimeto.Vce.Utilities.AssemblyContext of the host application's SDK: the host's own string table, which is not
// here; its keys are the English texts themselves, so a key is given back as its text.
namespace Brimeto.Vce.Utilities
{
    public static class AssemblyContext
    {
        public static string GetResourceString(string key, bool reportMissing) => key;
    }
}
