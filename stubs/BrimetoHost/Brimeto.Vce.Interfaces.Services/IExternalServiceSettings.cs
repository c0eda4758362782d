// Stand-in for the host application's SDK: the settings (sign-in details) of a connected service's profile.
using System;

namespace Brimeto.Vce.Interfaces.Services
{
    public interface IExternalServiceSettings : ICloneable
    {
    }
}
