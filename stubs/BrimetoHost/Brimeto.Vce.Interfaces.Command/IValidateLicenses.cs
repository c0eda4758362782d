// Stand-in for Brimeto.Vce.Interfaces.Command.IValidateLicenses of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.Command
{
    public interface IValidateLicenses
    {
        bool IsLicenseValid(Brimeto.Vce.License.ILicense license, string caption);
    }
}
