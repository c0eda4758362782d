// Stand-in for Brimeto.Vce.Interfaces.Transactions.IControlMemberDeletion of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Interfaces.Transactions
{
    /// <summary>A container that decides whether its members may be deleted.</summary>
    public interface IControlMemberDeletion
    {
        bool CanBeRemoved(uint serialNumber);
    }
}
