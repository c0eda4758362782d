// Stands in for the host SDK's start-up configuration: registers an options type, its set-up action and its validator.
using System;

namespace Brimeto.Sdk.ConfigurationInterfaces
{
    public interface IStartupConfiguration
    {
        IStartupConfiguration Configure<TConfiguration, TValidation>(Action<TConfiguration> configAction)
            where TConfiguration : class
            where TValidation : class;
    }
}
