// Stand-in for Brimeto.Sdk.UI.IDirectoryView of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Sdk.UI
{
    public interface IDirectoryView
    {
    }
}
