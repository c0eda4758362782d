// Stand-in for Brimeto.Vce.License.ILicenseServer of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.License
{
    /// <summary>The host's licence service.</summary>
    public interface ILicenseServer
    {
        bool CanUseFeature(params Feature[] features);
        bool CanUseFeature(Feature feature);
        /// <summary>The service that answers the licence questions.</summary>
        ILicenseServer LicenseService { get; }
    }
}
