// Stand-in for the host SDK's synchronisation record of a device (Brimeto.Vce.Data.MobileMapping): when the device took one capture.
namespace Brimeto.Vce.Data.MobileMapping
{
    public class MobileMappingSyncData
    {
        public Brimeto.Vce.Data.MobileMapping.Time.TimeStamp Time { get; set; }
    }
}
