// Stand-in for Brimeto.Vce.Data.MobileMapping.Registration.RegistrationPointType of the host application's SDK: whether a registration point constrains the registration or only checks it.

namespace Brimeto.Vce.Data.MobileMapping.Registration
{
    public enum RegistrationPointType
    {
        ControlPoint,
        Check,
    }
}
