// Stand-in for the host application's edit locking: the reasons a member is locked against editing.
using System.Collections.Generic;

namespace Brimeto.Vce.Interfaces.EditLocking
{
    public interface IEditLockReasonCollection : IEnumerable<string>
    {
        bool IsEmpty { get; }
    
        /// <summary>The reasons, one a line.</summary>
        System.Collections.Generic.IReadOnlyCollection<string> GetReasons();

        /// <summary>Adds the reasons of another collection.</summary>
        void Add(IEditLockReasonCollection other);
}
}
