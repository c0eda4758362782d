using System;
using Brimeto.Sdk.Configurations;
using Brimeto.Sdk.ConfigurationInterfaces;
using Brimeto.Sdk.ConfigurationValidations;

namespace Brimeto.Sdk.ConfigurationExtensions
{
    /// <summary>
    /// Class containing extension on configuration for the LandXML to GENIO converter
    /// </summary>
    public static class ConfigurationExtension
    {
        /// <summary>
        /// Extension on IConfiguration to simplify the configuration of the LandXML to GENIO converter
        /// </summary>
        public static IStartupConfiguration ConfigureLandXMLToGENIO(this IStartupConfiguration configuration, Action<LandXMLToGenioConfiguration> configAction = null)
        {
            configAction = configAction ?? (alc =>
            {
                alc.StreamFunc = () =>
                {
                    return typeof(LandXMLToGenioConfiguration).Assembly.GetManifestResourceStream("Brimeto.BrimetoConnectcomputationdataspot" + ".xslt");
                };
            });
            return configuration.Configure<LandXMLToGenioConfiguration, StreamValidation<LandXMLToGenioConfiguration>>(configAction);
        }
    }
}
