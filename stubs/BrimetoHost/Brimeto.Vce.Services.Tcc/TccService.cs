// Stand-in for the host application's SDK: the connected file service, its address and its requests. The address is a
// setting: the environment variable BRIMETO_TCC_ADDRESS, else the appSettings key "TccServerAddress", else
// http://127.0.0.1:8085/tcc (the replacement service in stubs/TccServer); the code names no fixed address. Its class id
// is the service id its settings panel names ([ExternalServiceSettingsPanel]).
using System;
using System.Configuration;
using System.Net;
using Brimeto.Vce.Interfaces.Services;

namespace Brimeto.Vce.Services.Tcc
{
    [System.Runtime.InteropServices.Guid("DC7A122C-90CA-40B5-8182-92C428866C01")]
    public class TccService
    {
        public const string AddressVariable = "BRIMETO_TCC_ADDRESS";
        public const string AddressSetting = "TccServerAddress";
        public const string DefaultAddress = "http://127.0.0.1:8085/tcc";

        public TccService(IExternalServiceSettings settings)
        {
            Settings = settings ?? new TccSettings();
        }

        /// <summary>The signed-in profile's settings.</summary>
        public IExternalServiceSettings Settings { get; set; }

        public string FullServerPath
        {
            get
            {
                var address = Environment.GetEnvironmentVariable(AddressVariable);
                if (string.IsNullOrEmpty(address))
                    address = ConfigurationManager.AppSettings[AddressSetting];
                return string.IsNullOrEmpty(address) ? DefaultAddress : address;
            }
        }

        public static HttpWebRequest WebRequestCreate(string requestString)
        {
            return (HttpWebRequest)WebRequest.Create(requestString);
        }
    }
}
