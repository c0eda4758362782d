// Stand-in for the Delphi for .NET runtime (Borland.Vcl.Units.Messages): Windows message numbers used by the callers.
namespace Borland.Vcl.Units
{
    public sealed class Messages
    {
        public const int WM_USER = 0x0400;
        public const int WM_PAINT = 0x000F;
        public const int WM_MOUSEWHEEL = 0x020A;
        public const int CM_BASE = 0xB000;
        public const int CM_MOUSEWHEEL = CM_BASE + 67;
    }
}
