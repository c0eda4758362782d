// Stand-in for Brimeto.Vce.ParallelComputer.IImageRectifyEngine of the host application's SDK (its image rectification engine):
// the engine that projects station images onto a plane (members the parts call).
namespace Brimeto.Vce.ParallelComputer
{
    public interface IImageRectifyEngine
    {
        /// <summary>Whether the engine can orthorectify images on this machine.</summary>
        bool CanOrthoRectifyImages();
    

        /// <summary>The station's images projected onto the four corners of the area given (in the station's space), as an image of the size given; where no image shows, the background colour.</summary>
        System.Drawing.Bitmap OrthoRectify(Brimeto.Vce.Data.RawData.RDImageStation station, Brimeto.Vce.Geometry.Point3D[] corners, System.Drawing.Size size, System.Drawing.Color background);
}
}
