// Stand-in for the Delphi for .NET runtime (Borland.Vcl.Units.Forms): the Application and Screen objects and task-window disabling.
using System;
using System.Collections.Generic;

namespace Borland.Vcl.Units
{
    public sealed class Forms
    {
        public static readonly TApplication Application = new TApplication();
        public static readonly TScreen Screen = new TScreen();

        private static readonly List<TForm> disabled = new List<TForm>();

        /// <summary>Disables every enabled form except the given window, so that one is modal; returns the list for EnableTaskWindows.</summary>
        public static object DisableTaskWindows(IntPtr activeWindow)
        {
            List<TForm> list = new List<TForm>();
            for (int i = 0; i < Screen.FormCount; i++)
            {
                TForm f = Screen.get_Forms(i);
                if (f.Enabled && (!f.IsHandleCreated || f.Handle != activeWindow))
                {
                    f.Enabled = false;
                    list.Add(f);
                }
            }
            lock (disabled) disabled.AddRange(list);
            return list;
        }

        public static void EnableTaskWindows(object windowList)
        {
            List<TForm> list = windowList as List<TForm>;
            if (list == null) return;
            foreach (TForm f in list)
                if (!f.IsDisposed) f.Enabled = true;
            lock (disabled) disabled.RemoveAll(list.Contains);
        }
    }
}
