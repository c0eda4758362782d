// Stand-in for Brimeto.Vce.License.LicenseServer of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.License
{
    /// <summary>The stand-in's licence service: no licence is installed, so every feature answers "not licensed".</summary>
    public class LicenseServer : ILicenseServer
    {
        public bool CanUseFeature(params Feature[] features) => false;
        public bool CanUseFeature(Feature feature) => false;
        public ILicenseServer LicenseService => this;
    }
}
