// Stand-in for Brimeto.Vce.Data.DWG.ShowProgressDelegate of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.DWG
{
    /// <summary>Reports the drawing export's progress: the file and how many of its images are done.</summary>
    public delegate void ShowProgressDelegate(string fileName, int totalImages, int currentImage);
}
