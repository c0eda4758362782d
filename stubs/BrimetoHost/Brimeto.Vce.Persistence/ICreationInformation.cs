// Stand-in for Brimeto.Vce.Persistence.ICreationInformation of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Persistence
{
    /// <summary>What the host knows when a member is newly created.</summary>
    public interface ICreationInformation
    {
    }
}
