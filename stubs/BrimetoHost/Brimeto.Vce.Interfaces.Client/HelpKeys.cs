// Stand-in for Brimeto.Vce.Interfaces.Client.HelpKeys of the host application's SDK: help topic keys the commands name.
namespace Brimeto.Vce.Interfaces.Client
{
    public static class HelpKeys
    {
        public const string EditDeleteMultipoint = "EditDeleteMultipoint";
    }
}
