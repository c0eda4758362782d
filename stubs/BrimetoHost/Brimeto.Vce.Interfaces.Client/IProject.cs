// Stand-in for Brimeto.Vce.Interfaces.Client.IProject of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Core.UnitServices;

namespace Brimeto.Vce.Interfaces.Client
{
    /// <summary>An open project of the host.</summary>
    public interface IProject
    {
        string Name { get; }
        ProjectUnits Units { get; }
        bool Modified { get; }
        EntityContainerBase GetMemberContainer(MandatoryContainers container);
        Brimeto.Vce.Interfaces.Core.ITransactionManager TransactionManager { get; }
        /// <summary>Brings computed members up to date.</summary>
        void Calculate(bool notifyUI);
    }
}
