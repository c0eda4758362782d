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
        }
    }
}
