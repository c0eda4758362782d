// Stand-in for the host library's Const (Brimeto.Vce.UI.ReportVisibility.Shared): the default and least instrument constants of a
// baseline's precision (A, the fixed part, and B, the part proportional to the length; the defaults the baseline repeat report
// gives the same settings).
namespace Brimeto.Vce.UI.ReportVisibility.Shared
{
    public static class Const
    {
        public const double DefaultConstA = 2.0;
        public const double DefaultConstB = 5.0;
        public const double MinConstA = 0.0;
    }
}
