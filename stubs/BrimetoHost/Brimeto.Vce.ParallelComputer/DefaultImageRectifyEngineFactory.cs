// Stand-in for Brimeto.Vce.ParallelComputer.DefaultImageRectifyEngineFactory of the host application's SDK (its image
// rectification engine, which runs on the graphics card): plain, the engine it makes can rectify nothing.
namespace Brimeto.Vce.ParallelComputer
{
    public class DefaultImageRectifyEngineFactory
    {
        public IImageRectifyEngine CreateEngine(ImageRectifySetting setting)
        {
            return new NoImageRectifyEngine();
        }

        private sealed class NoImageRectifyEngine : IImageRectifyEngine
        {
            public bool CanOrthoRectifyImages() => false;

            public System.Drawing.Bitmap OrthoRectify(Brimeto.Vce.Data.RawData.RDImageStation station, Brimeto.Vce.Geometry.Point3D[] corners, System.Drawing.Size size, System.Drawing.Color background)
                => throw new System.NotSupportedException("The image rectification engine is not here.");
        }
    }
}
