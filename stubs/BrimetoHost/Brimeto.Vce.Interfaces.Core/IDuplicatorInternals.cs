// Stand-in for Brimeto.Vce.Interfaces.Core.IDuplicatorInternals of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Interfaces.Core
{
    /// <summary>Copies project members; members tell it which must be copied first.</summary>
    public interface IDuplicatorInternals
    {
        void SetDuplicationOrder(object first, object then);
        void ScheduleDuplication(object item, object requester);
    }
}
