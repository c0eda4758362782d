using System;

namespace SeeThruRegistry
{
    public partial class TSeeThruRegistry
    {
        private static readonly IntPtr CurrentUserRoot = Borland.Vcl.THandleHelper.op_Implicit(0x80000001u);
        private static readonly IntPtr LocalMachineRoot = Borland.Vcl.THandleHelper.op_Implicit(0x80000002u);

        /// <summary>
        /// A key that the current user does not have is looked for under the local machine: when
        /// it is there, the root moves to the local machine and the redirect is active, so the key
        /// is opened read-only from there. Keys the user has are used as they are.
        /// </summary>
        internal void PrepareKeyRedirect(string Key)
        {
            if (redirectActive || RootKey != CurrentUserRoot || KeyExists(Key))
                return;
            base.RootKey = LocalMachineRoot;
            if (KeyExists(Key))
                redirectActive = true;
            else
                base.RootKey = CurrentUserRoot;
        }

        /// <summary>
        /// A value missing from the user's open key is read from the same key under the local
        /// machine: the user's key path and access are saved, and the local machine's key is
        /// opened read-only until RestoreSavedKey reopens the user's key.
        /// </summary>
        internal void PrepareValueRedirect(string Name)
        {
            if (redirectActive || CurrentKey == null || RootKey != CurrentUserRoot || base.ValueExists(Name))
                return;
            string path = CurrentPath;
            savedKeyPath = "\\" + path;
            savedAccess = (int)Access;
            base.CloseKey();
            base.RootKey = LocalMachineRoot;
            if (base.OpenKeyReadOnly("\\" + path) && base.ValueExists(Name))
            {
                restoreNeeded = true;
                return;
            }
            // Not under the local machine either: the user's key is opened again as it was.
            base.CloseKey();
            base.RootKey = CurrentUserRoot;
            base.Access = (uint)savedAccess;
            base.OpenKey(savedKeyPath, false);
        }
    }
}
