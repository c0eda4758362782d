// Stand-in for Brimeto.Sdk.Units.Length of the host application's SDK: the smallest length that counts. Kept in this assembly, which
// 094 alone references: in the host stand-in the name would clash with other parts' members and types named Length.
namespace Brimeto.Sdk.Units
{
    public static class Length
    {
        /// <summary>Two lengths closer than this are the same.</summary>
        public const double Epsilon = 1e-9;
    }
}
