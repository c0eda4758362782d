// Stand-in for Brimeto.Vce.Data.MobileMapping.MobileMappingError of the host application's SDK: why a mobile mapping lookup found nothing.

namespace Brimeto.Vce.Data.MobileMapping
{
    public enum MobileMappingError
    {
        None,
        /// <summary>The scans were generated along another trajectory version: they must be updated first.</summary>
        ScansNotUpdated,
    }
}
