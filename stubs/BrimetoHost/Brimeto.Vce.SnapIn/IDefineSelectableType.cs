// Stand-in for Brimeto.Vce.SnapIn.IDefineSelectableType of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core.Query;

namespace Brimeto.Vce.SnapIn
{
    /// <summary>Describes a selectable type for the host's query dialogs.</summary>
    public interface IDefineSelectableType
    {
        FieldDefinitionCollection Fields { get; }
        Type Implementer { get; }
        string TypeName { get; }
    }
}
