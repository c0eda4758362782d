// Stand-in for Brimeto.Vce.License.ILicense of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.License
{
    /// <summary>Something that needs licensed features.</summary>
    public interface ILicense
    {
        Feature[] LicenseCodes { get; }
        bool IsLicenseValid();
    }
}
