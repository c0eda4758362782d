// Stand-in for the host application's edit locking (locks taken by other users of a shared project): a plain version
// where members are locked only by the reasons the host records here; an unshared project has none.
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.EditLocking;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.EditLocking
{
    public static class EditLockingManager
    {
        private static readonly Dictionary<uint, List<string>> locks = new Dictionary<uint, List<string>>();

        /// <summary>Records that a member is locked, for the reason given.</summary>
        public static void Lock(ISnapIn member, string reason)
        {
            if (!locks.TryGetValue(member.SerialNumber, out var reasons))
                locks[member.SerialNumber] = reasons = new List<string>();
            reasons.Add(reason);
        }

        public static void Unlock(ISnapIn member) => locks.Remove(member.SerialNumber);

        public static IEditLockReasonCollection GetAllLocks(IProject project, ISnapIn member)
        {
            return new EditLockReasonCollection(locks.TryGetValue(member.SerialNumber, out var reasons) ? reasons : Enumerable.Empty<string>());
        }

        /// <summary>Whether the member takes part in edit locking (here: a lock is recorded for it); commands that edit
        /// in bulk, such as the project cleanup, leave such members alone.</summary>
        public static bool IsLockableObject(IProject project, ISnapIn member) => locks.ContainsKey(member.SerialNumber);
    }
}
