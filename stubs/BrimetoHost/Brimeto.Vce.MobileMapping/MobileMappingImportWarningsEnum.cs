// Stand-in for Brimeto.Vce.MobileMapping.MobileMappingImportWarningsEnum of the host application's SDK: what a mobile-mapping
// import warns of before it goes on.
namespace Brimeto.Vce.MobileMapping
{
    public enum MobileMappingImportWarningsEnum
    {
        None,
        CorruptedClips,
        WrongMemory
    }
}
