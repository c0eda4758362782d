/*
 * Gathers Windows message IDs, result-type codes, a command string and P/Invoke declarations so
 * managed command code can call native user32 and gccore functions. The public wrapper
 * acedPostCommand hands its string to the private native import and returns that call's result.
 */
using System;
using System.Runtime.InteropServices;

namespace EVNETO.Command.Helper
{
    public class UnmanagedFunc
    {
        /// <summary>
        /// These are the standard Win32 message identifiers for mouse move, left button down, left
        /// button up and parent notification.
        /// </summary>
        public const int WM_MOUSEMOVE = 0x200;
        public const int WM_LBUTTONDOWN = 0x201;
        public const int WM_LBUTTONUP = 0x202;
        public const int WM_PARENTNOTIFY = 0x0210;

        public static readonly Int32 RTREAL = 5001;
        public static readonly Int32 RTSHORT = 5003;
        public static readonly Int32 RTSTR = 5005;
        public static readonly Int32 RTENAME = 5006;
        public static readonly Int32 RTPOINT = 5002;
        public static readonly Int32 RTPICKS = 5007;
        public static readonly Int32 RT3DPOINT = 5009;
        public static readonly Int32 RTLB = 5016;
        public static readonly Int32 RTLE = 5017;

        public static readonly string CANCELCMD = "\u001b\u001b";

        /// <summary>
        /// Mirrors the Win32 POINT layout, two 32-bit ints in the order x then y, so it can be
        /// marshalled by reference to ScreenToClient.
        /// </summary>
        public struct POINT
        {
            public int x;
            public int y;
        }

        /// <summary>
        /// Converts lpPoint in place from screen coordinates to client coordinates of hwnd and
        /// returns false if the call fails.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern bool ScreenToClient(
            System.IntPtr hwnd,
            ref POINT lpPoint);

        /// <summary>
        /// コマンドを要求するのに使用、マネージコードではancinvokeを使用不可
        /// </summary>
        [DllImport("gccore.dll", EntryPoint = "?gcedInvoke@@YAHPEBUresbuf@@PEAPEAU1@@Z", CharSet = CharSet.Unicode)]
        public static extern int acedInvoke(System.IntPtr request, ref IntPtr answer);

        [DllImport("gccore.dll", EntryPoint = "?gcedPostCommand@@YA_NPEB_W@Z", CharSet = CharSet.Unicode)]
        private static extern bool acedPostCommand64(string cmd);

        private static bool is64bits => Itjp.Ijcad.ApplicationServices.Core.Application.GetSystemVariable("PLATFORM").ToString().IndexOf("64") > 0;

        /// <summary>
        /// Forwards cmd unchanged to the native post-command import and returns its bool result.
        /// </summary>
        public static bool acedPostCommand(string cmd)
        {
            return acedPostCommand64(cmd);
        }
    }
}
