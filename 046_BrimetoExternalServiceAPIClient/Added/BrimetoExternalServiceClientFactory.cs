// Added: makes clients of the external service at the address its configuration file gives (the service's
// config.json under %ProgramData%\Brimeto\Brimeto.ExternalService.API, key "Url"), or at the default address.
using System;
using System.IO;
using Newtonsoft.Json.Linq;

namespace Brimeto.ExternalService.API.Client
{
    public class BrimetoExternalServiceClientFactory
    {
        public const string ConfigFilename = "%ProgramData%\\Brimeto\\Brimeto.ExternalService.API\\config.json";
        public const string DefaultUrl = "http://localhost:10368";

        /// <summary>The service's address, read from its configuration file when there is one.</summary>
        public string BaseUrl { get; set; } = ReadConfiguredUrl();

        public IBrimetoExternalServiceClient CreateClient() => new BrimetoExternalServiceClient(BaseUrl);

        private static string ReadConfiguredUrl()
        {
            var configFile = Environment.ExpandEnvironmentVariables(ConfigFilename);
            if (File.Exists(configFile) && JObject.Parse(File.ReadAllText(configFile)).TryGetValue("Url", out var url))
                return url.Value<string>();
            return DefaultUrl;
        }
    }
}
