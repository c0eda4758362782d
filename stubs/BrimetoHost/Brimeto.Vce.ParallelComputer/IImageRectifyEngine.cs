// Stand-in for Brimeto.Vce.ParallelComputer.IImageRectifyEngine of the host application's SDK (its image rectification engine):
// the engine that projects station images onto a plane (members the parts call).
namespace Brimeto.Vce.ParallelComputer
{
    public interface IImageRectifyEngine
    {
        /// <summary>Whether the engine can orthorectify images on this machine.</summary>
        bool CanOrthoRectifyImages();
    }
}
