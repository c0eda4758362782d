// Stand-in for Brimeto.Vce.Data.MobileMapping.MobileOptionsV2 of the host application's SDK (the mobile mapping options): a part names it in an alias; no member of it is called.
namespace Brimeto.Vce.Data.MobileMapping
{
    public class MobileOptionsV2
    {
    }
}
