// Stand-in for Brimeto.Vce.Interfaces.PrimaryKeyMap of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces
{
    /// <summary>Maps primary keys of the host's data; nothing of it is called yet.</summary>
    public static class PrimaryKeyMap
    {
    }
}
