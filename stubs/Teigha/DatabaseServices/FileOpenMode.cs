// Stand-in for the CAD library's Teigha.DatabaseServices.FileOpenMode: how ReadDwgFile shares the file.
namespace Teigha.DatabaseServices
{
    public enum FileOpenMode
    {
        OpenTryForReadShare = 1,
        OpenForReadAndReadShare = 2,
        OpenForReadAndWriteNoShare = 3,
        OpenForReadAndAllShare = 4
    }
}
