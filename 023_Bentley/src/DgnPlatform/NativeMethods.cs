// P/Invoke glue: the design application's native display library, which is not here, so a call fails at run time; the
// window metrics and foreground window are the system's (user32, Windows only).
using System.Runtime.InteropServices;

namespace Bentley.DgnPlatform
{
    internal static unsafe class NativeMethods
    {
        [DllImport("DgnDisplayUI")]
        public static extern void* GetDgnViewIcon(sbyte* iconName, int width, int height);

        [DllImport("DgnDisplayUI", CharSet = CharSet.Unicode)]
        public static extern void ShowMessage(string summary, string details, OutputMessagePriority priority);

        [DllImport("DgnDisplayUI")]
        public static extern void* GetFontName(DgnFont* font);

        [DllImport("DgnDisplayUI")]
        public static extern char* GetStringChars(void* nativeString);

        [DllImport("DgnDisplayUI")]
        [return: MarshalAs(UnmanagedType.I1)]
        public static extern bool AreNamesEqual(void* lhs, void* rhs);

        [DllImport("DgnDisplayUI")]
        public static extern DgnFontType GetFontType(DgnFont* font);

        [DllImport("DgnDisplayUI")]
        public static extern uint GetRscFontNumber(DgnRscFont* font);

        [DllImport("user32")]
        public static extern int GetSystemMetrics(int index);

        [DllImport("user32")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool SetForegroundWindow(HWND__* window);
    }
}
