// Stand-in for Brimeto.Vce.Interfaces.BadWords of the host application's SDK: keyword values the command line reserves.
namespace Brimeto.Vce.Interfaces
{
    public static class BadWords
    {
        /// <summary>The keyword that leaves an elevation or height undefined.</summary>
        public const string KeywordUndefinedElevation = "Undefined";
    }
}
