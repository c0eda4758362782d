// Stand-in for Brimeto.Vce.Interfaces.SnapIn.IDependentComponent of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Core;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>A persisted object that depends on other members (it records them for copying).</summary>
    public interface IDependentComponent
    {
        void RecordDependencies(IDuplicatorInternals duplicator);
    }
}
