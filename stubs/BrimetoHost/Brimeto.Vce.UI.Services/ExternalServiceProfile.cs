// Stand-in for the host application's SDK: a saved sign-in profile of a connected service.
using System;
using Brimeto.Vce.Interfaces.Services;

namespace Brimeto.Vce.UI.Services
{
    public class ExternalServiceProfile
    {
        public ExternalServiceProfile(Type serviceType, string name, IExternalServiceSettings settings)
        {
            Id = Guid.NewGuid();
            ServiceType = serviceType;
            Name = name;
            Settings = settings;
        }

        public Guid Id { get; }
        public Type ServiceType { get; }
        public string Name { get; }
        public IExternalServiceSettings Settings { get; }
    }
}
