// Stand-in for Brimeto.Vce.ReportEngine.PrintCmd of the host application: the print command, by the key it is registered under.
namespace Brimeto.Vce.ReportEngine
{
    public static class PrintCmd
    {
        public const string PrintCommandKey = "Print";
    }
}
