// Stand-in for Brimeto.Vce.Data.MobileMapping.Traceability.Registration of the host application's SDK: a registration of a run's scans.

namespace Brimeto.Vce.Data.MobileMapping.Traceability
{
    public class Registration : RegistrationBase
    {
        public Registration(uint serialNumber)
            : base(serialNumber)
        {
        }
    }
}
