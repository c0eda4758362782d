// Stand-in for Brimeto.Vce.Scanning.Orthophoto.WrittenFiles of the host application's scan engine: the files an orthophoto was written to.
namespace Brimeto.Vce.Scanning.Orthophoto
{
    public class WrittenFiles
    {
        public WrittenFiles(string image)
        {
            Image = image;
        }

        /// <summary>The image file.</summary>
        public string Image { get; }
    }
}
