// Stand-in for Brimeto.Vce.Interfaces.Manager.TITFileType of the host application's SDK: the kinds of alignment file an importer recognised.
namespace Brimeto.Vce.Interfaces.Manager
{
    public enum TITFileType : uint
    {
        Unknown = 0,
        TIT = 1,
        NYL = 2
    }
}
