/*
 * TRegistry wrapper that hides OpenKey, OpenKeyReadOnly, ValueExists, three read methods and
 * CloseKey so each can first run a redirect-preparation step and later return to a saved key. The
 * value methods bracket the base call with PrepareValueRedirect and RestoreSavedKey. The redirect
 * state lives in redirectActive, restoreNeeded, savedKeyPath and savedAccess.
 */
using System.Runtime.InteropServices;

namespace SeeThruRegistry
{
    public partial class TSeeThruRegistry
        : Borland.Vcl.TRegistry
    {
        internal bool redirectActive;
        internal bool restoreNeeded;
        internal string savedKeyPath;
        internal int savedAccess;

        public TSeeThruRegistry()
        :
            base()
        {
            redirectActive = false;
            restoreNeeded = false;
            savedKeyPath = "";
            // Captures the starting Access so RestoreSavedKey can reinstate it.
            savedAccess = (int)Access;
        }

        public new bool OpenKey([In] string Key, bool CanCreate)
        {
            if (!CanCreate)
            {
                PrepareKeyRedirect(Key);
            }

            bool OpenKey;
            // When preparation leaves redirectActive set, an open without create falls back to
            // read-only; an open with CanCreate skips preparation and goes straight to the base
            // OpenKey.
            if ((redirectActive && !CanCreate))
            {
                OpenKey = base.OpenKeyReadOnly(Key);
            }
            else
            {
                OpenKey = base.OpenKey(Key, CanCreate);
            }
            return OpenKey;
        }

        public new bool OpenKeyReadOnly([In] string Key)
        {
            PrepareKeyRedirect(Key);
            bool OpenKeyReadOnly = base.OpenKeyReadOnly(Key);
            return OpenKeyReadOnly;
        }

        public new bool ValueExists([In] string Name)
        {
            PrepareValueRedirect(Name);
            bool ValueExists = base.ValueExists(Name);
            RestoreSavedKey();
            return ValueExists;
        }

        public new double ReadFloat([In] string Name)
        {
            PrepareValueRedirect(Name);
            double ReadFloat;
            try
            {
                // The finally block returns to the saved key even when the read throws.
                ReadFloat = base.ReadFloat(Name);
            }
            finally
            {
                RestoreSavedKey();
            }
            return ReadFloat;
        }

        public new int ReadInteger([In] string Name)
        {
            PrepareValueRedirect(Name);
            int ReadInteger;
            try
            {
                ReadInteger = base.ReadInteger(Name);
            }
            finally
            {
                RestoreSavedKey();
            }
            return ReadInteger;
        }

        public new string ReadString([In] string Name)
        {
            PrepareValueRedirect(Name);
            string ReadString;
            try
            {
                ReadString = base.ReadString(Name);
            }
            finally
            {
                RestoreSavedKey();
            }
            return ReadString;
        }

        public new void CloseKey()
        {
            base.CloseKey();
            // Closing a key also ends an active redirect and puts the root back to current user.
            if (redirectActive)
            {
                // HKEY_CURRENT_USER
                base.RootKey = Borland.Vcl.THandleHelper.op_Implicit(0x80000001u);
                redirectActive = false;
            }
        }

        internal void RestoreSavedKey()
        {
            // Acts only when no redirect is active but a restore was requested; it reopens
            // savedKeyPath through this class's OpenKey with CanCreate false, which runs
            // PrepareKeyRedirect first.
            if ((!redirectActive && restoreNeeded))
            {
                base.CloseKey();
                // HKEY_CURRENT_USER
                base.RootKey = Borland.Vcl.THandleHelper.op_Implicit(0x80000001u);
                base.Access = (uint)savedAccess;
                OpenKey(savedKeyPath, false);
                restoreNeeded = false;
            }
        }

        public TSeeThruRegistry(uint AAccess)
        : base(AAccess)
        {
        }
    }
}
