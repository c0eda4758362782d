// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.FileOpenMode: how a drawing file is opened.
namespace Itjp.Ijcad.DatabaseServices
{
    public enum FileOpenMode
    {
        OpenForReadAndReadShare = 1,
        OpenForReadAndWriteNoShare = 2,
        OpenForReadAndAllShare = 3,
        OpenTryForReadShare = 4,
    }
}
