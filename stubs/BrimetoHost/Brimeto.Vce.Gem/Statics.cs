// Stand-in for Brimeto.Vce.Gem.Statics of the host application's SDK: fixed limits of the model computations (the number of pieces a
// curve is cut into when it is drawn as straight lines; 30, as the line-string command passes in its place).
namespace Brimeto.Vce.Gem
{
    public static class Statics
    {
        public const int MaxNumberOfCrossSections = 30;
    }
}
