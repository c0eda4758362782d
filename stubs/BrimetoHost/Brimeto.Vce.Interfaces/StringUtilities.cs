// Stand-in for Brimeto.Vce.Interfaces.StringUtilities of the host application's SDK: the line break the host puts between
// message lines.
namespace Brimeto.Vce.Interfaces
{
    public static class StringUtilities
    {
        public static readonly string NEWLINE_STRING = System.Environment.NewLine;
    }
}
