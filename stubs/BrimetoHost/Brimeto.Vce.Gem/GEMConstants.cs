// Stand-in for Brimeto.Vce.Gem.GEMConstants of the host application's SDK: the surface engine's tolerances, in internal units (metres).
namespace Brimeto.Vce.Gem
{
    public static class GEMConstants
    {
        /// <summary>One inch: depths closer than this are taken as equal.</summary>
        public const double EPSILON_INCH = 0.0254;
    }
}
