// Stand-in for Brimeto.Vce.Interfaces.SnapIn.ISpacialMemberManagement of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>A container that places its members in space.</summary>
    public interface ISpacialMemberManagement
    {
    }
}
