// Stand-in for Brimeto.Sdk.Interfaces.UI.IProductInfoModel of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.Interfaces.UI
{
    /// <summary>The running product's name and version.</summary>
    public interface IProductInfoModel
    {
        string ProductName { get; }
        /// <summary>The version as a number (major.minor).</summary>
        double ProductVersion { get; }
    }
}
