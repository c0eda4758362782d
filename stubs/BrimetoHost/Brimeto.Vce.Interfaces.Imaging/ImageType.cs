// Stand-in for the host application's kind of a referenced image (Brimeto.Vce.Interfaces.Imaging.ImageType): an ordinary picture or a panorama.
namespace Brimeto.Vce.Interfaces.Imaging
{
    public enum ImageType
    {
        Ordinary,
        Panorama
    }
}
