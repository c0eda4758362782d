// Stand-in for the Delphi for .NET runtime (Borland.Vcl.Units.WinUtils): module handles, structure/byte conversion and message windows.
using System;
using System.Reflection;
using System.Runtime.InteropServices;

namespace Borland.Vcl.Units
{
    public sealed class WinUtils
    {
        /// <summary>The handle of the module holding the caller's code (the running program's main module).</summary>
        public static IntPtr HInstance()
        {
            Assembly a = Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly();
            return Marshal.GetHINSTANCE(a.ManifestModule);
        }

        public static IntPtr MainInstance()
        {
            Assembly a = Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly();
            return Marshal.GetHINSTANCE(a.ManifestModule);
        }

        /// <summary>Reads a structure (or an enum, as its underlying integer) from its bytes.</summary>
        public static object BytesToStructure(byte[] bytes, Type type)
        {
            if (type.IsEnum)
            {
                Type u = Enum.GetUnderlyingType(type);
                byte[] padded = new byte[8];
                Array.Copy(bytes, padded, Math.Min(bytes.Length, 8));
                return Enum.ToObject(type, BitConverter.ToInt64(padded, 0));
            }
            GCHandle h = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try
            {
                return Marshal.PtrToStructure(h.AddrOfPinnedObject(), type);
            }
            finally
            {
                h.Free();
            }
        }

        public static byte[] StructureToBytes(object value)
        {
            Type type = value.GetType();
            if (type.IsEnum)
            {
                int size = Marshal.SizeOf(Enum.GetUnderlyingType(type));
                byte[] all = BitConverter.GetBytes(Convert.ToInt64(value));
                byte[] r = new byte[size];
                Array.Copy(all, r, size);
                return r;
            }
            byte[] bytes = new byte[Marshal.SizeOf(type)];
            GCHandle h = GCHandle.Alloc(bytes, GCHandleType.Pinned);
            try
            {
                Marshal.StructureToPtr(value, h.AddrOfPinnedObject(), false);
            }
            finally
            {
                h.Free();
            }
            return bytes;
        }

        private static readonly System.Collections.Generic.Dictionary<IntPtr, MessageWindow> windows = new System.Collections.Generic.Dictionary<IntPtr, MessageWindow>();

        /// <summary>Creates a hidden window whose messages go to Method; returns its handle.</summary>
        public static IntPtr AllocateHWnd(TWndMethod method)
        {
            MessageWindow w = new MessageWindow(method);
            lock (windows) windows[w.Handle] = w;
            return w.Handle;
        }

        public static void DeallocateHWnd(IntPtr wnd)
        {
            MessageWindow w;
            lock (windows)
            {
                if (!windows.TryGetValue(wnd, out w)) return;
                windows.Remove(wnd);
            }
            w.DestroyHandle();
        }

        private sealed class MessageWindow : System.Windows.Forms.NativeWindow
        {
            private readonly TWndMethod method;

            public MessageWindow(TWndMethod method)
            {
                this.method = method;
                CreateHandle(new System.Windows.Forms.CreateParams());
            }

            protected override void WndProc(ref System.Windows.Forms.Message m)
            {
                TMessage message = new TMessage { Msg = m.Msg, WParam = m.WParam, LParam = m.LParam };
                method(ref message);
                m.Result = message.Result;
            }
        }
    }
}
