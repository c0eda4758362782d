// Stand-in for Brimeto.Vce.Data.MobileMapping.Traceability.MissionRegistration of the host application's SDK: a registration of a whole mission to control points.

namespace Brimeto.Vce.Data.MobileMapping.Traceability
{
    public class MissionRegistration : RegistrationBase
    {
        public MissionRegistration(uint serialNumber)
            : base(serialNumber)
        {
        }
    }
}
