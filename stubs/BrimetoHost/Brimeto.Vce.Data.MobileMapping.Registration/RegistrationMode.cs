// Stand-in for Brimeto.Vce.Data.MobileMapping.Registration.RegistrationMode of the host application's SDK: what a registration panel does with its input (a new registration, a refinement or an update of one).

namespace Brimeto.Vce.Data.MobileMapping.Registration
{
    public enum RegistrationMode
    {
        Manual,
        Refine,
        Update,
        Edit,
        ValuesChange,
        SensorPosesRegistration,
        ControlPointRegistration,
    }
}
