// Stand-in for Brimeto.Vce.Interfaces.SnapIn.IAccessSelectionSets of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Collections.Generic;

namespace Brimeto.Vce.Interfaces.SnapIn
{
    /// <summary>The selection sets one entity belongs to.</summary>
    public interface IAccessSelectionSets
    {
        /// <summary>The names of the selection sets holding the entity.</summary>
        string[] GroupingArray { get; }

        /// <summary>Puts the entity into the named set or takes it out; exclusive also takes it out of every other set.</summary>
        void SetGrouping(string selectionSetName, bool isMember, bool exclusive);

        /// <summary>Sets membership set by set: true puts the entity in, false takes it out, null leaves it as it is.</summary>
        void SetGrouping(IEnumerable<(string SelectionSetName, bool? Checked)> groupings);

        /// <summary>Puts the entity into every named set or takes it out of them; exclusive also takes it out of every other set.</summary>
        void SetGrouping(string[] selectionSetNames, bool isMember, bool exclusive);
    }
}
