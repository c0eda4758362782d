namespace GARTEBEX.UI.Reports
{
    /// <summary>
    /// The ids of a report's per-column fields in the Excel writer's field layout, one for each sheet column.
    /// </summary>
    internal static class Columns
    {
        /// <summary>
        /// Values run from 0 upward in sheet-column letter order, so each id equals the zero-based
        /// column index; AA follows Z as 26. New ids need to keep this gapless sequence.
        /// </summary>
        internal const int A = 0;
        internal const int B = 1;
        internal const int C = 2;
        internal const int D = 3;
        internal const int E = 4;
        internal const int F = 5;
        internal const int G = 6;
        internal const int H = 7;
        internal const int I = 8;
        internal const int J = 9;
        internal const int K = 10;
        internal const int L = 11;
        internal const int M = 12;
        internal const int N = 13;
        internal const int O = 14;
        internal const int P = 15;
        internal const int Q = 16;
        internal const int R = 17;
        internal const int S = 18;
        internal const int T = 19;
        internal const int U = 20;
        internal const int V = 21;
        internal const int W = 22;
        internal const int X = 23;
        internal const int Y = 24;
        internal const int Z = 25;
        internal const int AA = 26;
        internal const int AB = 27;
        internal const int AC = 28;
        internal const int AD = 29;
        internal const int AE = 30;
    }
}
