// Stand-in for the host application's edit locking: the message telling why a member cannot be edited (empty where it can).
using System;
using System.Linq;
using Brimeto.Vce.Interfaces.Client;
using Brimeto.Vce.Interfaces.EditLocking;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.EditLocking
{
    public static class EditLockingHelper
    {
        public static string GetMessage(IEditLockReasonCollection locks)
        {
            return locks == null || locks.IsEmpty ? string.Empty : "The item is locked: " + string.Join(Environment.NewLine, locks.ToArray());
        }

        public static string GetMessage(IProject project, ISnapIn member) => GetMessage(EditLockingManager.GetAllLocks(project, member));
    }
}
