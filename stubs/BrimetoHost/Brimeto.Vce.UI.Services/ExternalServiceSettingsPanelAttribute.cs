// Stand-in for the host application's SDK: marks a connected service's settings panel with the service's id.
using System;

namespace Brimeto.Vce.UI.Services
{
    [AttributeUsage(AttributeTargets.Class)]
    public class ExternalServiceSettingsPanelAttribute : Attribute
    {
        public ExternalServiceSettingsPanelAttribute(string serviceId)
        {
            ServiceId = new Guid(serviceId);
        }

        public Guid ServiceId { get; }
    }
}
