// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Registry unit): the Pascal TRegistry over Microsoft.Win32.Registry (Mono keeps its own registry store on Linux).
using System;
using System.Globalization;
using Microsoft.Win32;

namespace Borland.Vcl
{
    public class TRegistry : IDisposable
    {
        public const uint KEY_READ = 0x20019;
        public const uint KEY_WRITE = 0x20006;
        public const uint KEY_ALL_ACCESS = 0xF003F;

        private IntPtr rootKey = new IntPtr(unchecked((int)0x80000001));
        private RegistryKey currentKey;
        private string currentPath = string.Empty;

        public TRegistry() : this(KEY_ALL_ACCESS) { }

        public TRegistry(uint access) { Access = access; }

        public uint Access { get; set; }

        /// <summary>
        /// LazyWrite has no effect in this stub; Delphi's CloseKey calls RegFlushKey unless
        /// LazyWrite is set.
        /// </summary>
        public bool LazyWrite { get; set; }

        /// <summary>The predefined key: $80000000 classes root, $80000001 current user, $80000002 local machine, $80000003 users.</summary>
        public IntPtr RootKey
        {
            get { return rootKey; }
            set
            {
                if (value != rootKey)
                {
                    CloseKey();
                    rootKey = value;
                }
            }
        }

        public string CurrentPath { get { return currentPath; } }

        public RegistryKey CurrentKey { get { return currentKey; } }

        private RegistryKey Root
        {
            get
            {
                switch (unchecked((uint)rootKey.ToInt64()))
                {
                    case 0x80000000: return Registry.ClassesRoot;
                    case 0x80000002: return Registry.LocalMachine;
                    case 0x80000003: return Registry.Users;
                    case 0x80000005: return Registry.CurrentConfig;
                    // Any other root value falls back to the current user key here; Delphi passes
                    // the root to Windows unchanged.
                    default: return Registry.CurrentUser;
                }
            }
        }

        private string FullPath(string key)
        {
            key = key ?? string.Empty;
            if (key.StartsWith("\\")) return key.TrimStart('\\');
            return string.IsNullOrEmpty(currentPath) ? key : currentPath + "\\" + key;
        }

        public bool OpenKey(string key, bool canCreate)
        {
            string path = FullPath(key);
            RegistryKey k;
            try
            {
                bool writable = (Access & 0x6) != 0;
                k = string.IsNullOrEmpty(path) ? Root : Root.OpenSubKey(path, writable);
                if (k == null && canCreate) k = Root.CreateSubKey(path);
            }
            catch (Exception e) when (e is System.Security.SecurityException || e is UnauthorizedAccessException || e is System.IO.IOException)
            {
                k = null;
            }
            if (k == null) return false;
            CloseKey();
            currentKey = k;
            currentPath = path;
            return true;
        }

        public bool OpenKeyReadOnly(string key)
        {
            string path = FullPath(key);
            RegistryKey k;
            try
            {
                k = string.IsNullOrEmpty(path) ? Root : Root.OpenSubKey(path, false);
            }
            catch (Exception e) when (e is System.Security.SecurityException || e is UnauthorizedAccessException)
            {
                k = null;
            }
            if (k == null) return false;
            CloseKey();
            currentKey = k;
            currentPath = path;
            Access = KEY_READ;
            return true;
        }

        public bool KeyExists(string key)
        {
            using (RegistryKey k = Root.OpenSubKey(FullPath(key), false)) return k != null;
        }

        public bool DeleteKey(string key)
        {
            // Only a missing key gives false here; a failure such as denied access throws, while
            // Delphi returns false.
            try { Root.DeleteSubKeyTree(FullPath(key)); return true; }
            catch (ArgumentException) { return false; }
        }

        public void CloseKey()
        {
            if (currentKey != null && !IsRoot(currentKey)) currentKey.Dispose();
            currentKey = null;
            currentPath = string.Empty;
        }

        private static bool IsRoot(RegistryKey k)
        {
            return k == Registry.ClassesRoot || k == Registry.CurrentUser || k == Registry.LocalMachine || k == Registry.Users || k == Registry.CurrentConfig;
        }

        private RegistryKey Key
        {
            get { return currentKey ?? Root; }
        }

        public bool ValueExists(string name)
        {
            return Array.IndexOf(Key.GetValueNames(), name ?? string.Empty) >= 0;
        }

        public bool DeleteValue(string name)
        {
            // Only a missing value gives false here; other failures, such as a key opened
            // read-only, throw, while Delphi returns false.
            try { Key.DeleteValue(name); return true; }
            catch (ArgumentException) { return false; }
        }

        public void GetValueNames(TStrings strings)
        {
            strings.Clear();
            foreach (string n in Key.GetValueNames()) strings.Add(n);
        }

        public void GetKeyNames(TStrings strings)
        {
            strings.Clear();
            foreach (string n in Key.GetSubKeyNames()) strings.Add(n);
        }

        /// <summary>A missing value reads as an empty string.</summary>
        public string ReadString(string name)
        {
            object v = Key.GetValue(name);
            if (v == null) return string.Empty;
            if (v is string) return (string)v;
            throw new ERegistryException(string.Format("Invalid data type for '{0}'", name));
        }

        public void WriteString(string name, string value)
        {
            Write(name, value ?? string.Empty, RegistryValueKind.String);
        }

        public int ReadInteger(string name)
        {
            object v = Key.GetValue(name);
            if (v is int) return (int)v;
            throw new ERegistryException(string.Format("Invalid data type for '{0}'", name));
        }

        public void WriteInteger(string name, int value)
        {
            Write(name, value, RegistryValueKind.DWord);
        }

        public bool ReadBool(string name) { return ReadInteger(name) != 0; }

        public void WriteBool(string name, bool value) { WriteInteger(name, value ? 1 : 0); }

        /// <summary>A float is kept as its 8 bytes, as binary data.</summary>
        public double ReadFloat(string name)
        {
            byte[] v = Key.GetValue(name) as byte[];
            if (v == null || v.Length != 8) throw new ERegistryException(string.Format("Invalid data type for '{0}'", name));
            return BitConverter.ToDouble(v, 0);
        }

        public void WriteFloat(string name, double value)
        {
            Write(name, BitConverter.GetBytes(value), RegistryValueKind.Binary);
        }

        public int GetDataSize(string name)
        {
            object v = Key.GetValue(name);
            if (v == null) return -1;
            if (v is byte[]) return ((byte[])v).Length;
            if (v is string) return (((string)v).Length + 1) * 2;
            return 4;
        }

        /// <summary>Copies the value into Buffer; a value larger than BufSize raises ERegistryException.</summary>
        public int ReadBinaryData(string name, byte[] buffer, int bufSize)
        {
            object v = Key.GetValue(name);
            byte[] data = v as byte[];
            if (data == null) throw new ERegistryException(string.Format("Invalid data type for '{0}'", name));
            if (data.Length > bufSize) throw new ERegistryException(string.Format("Invalid data type for '{0}'", name));
            Array.Copy(data, buffer, data.Length);
            return data.Length;
        }

        public void WriteBinaryData(string name, byte[] buffer, int bufSize)
        {
            byte[] data = new byte[bufSize];
            Array.Copy(buffer, data, bufSize);
            Write(name, data, RegistryValueKind.Binary);
        }

        private void Write(string name, object value, RegistryValueKind kind)
        {
            try
            {
                Key.SetValue(name, value, kind);
            }
            catch (Exception e) when (e is UnauthorizedAccessException || e is System.Security.SecurityException || e is System.IO.IOException)
            {
                throw new ERegistryException(string.Format("Failed to set data for '{0}'", name));
            }
        }

        public virtual void Dispose() { CloseKey(); }

        public void Free() { Dispose(); }

        /// <summary>The class reference of TRegistry.</summary>
        public class __nb21fda3601b3276124f0613f : Borland.Delphi.ClassReference
        {
            public static __nb21fda3601b3276124f0613f __nb235c1e93c71e7796b98d39c = new __nb21fda3601b3276124f0613f();

            public __nb21fda3601b3276124f0613f() { FInstanceTypeHandle = typeof(TRegistry).TypeHandle; }

            public virtual object CreateDefault() { return new TRegistry(); }
        }
    }
}
