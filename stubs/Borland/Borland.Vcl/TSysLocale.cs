// Stand-in for the Delphi for .NET runtime (Borland.Vcl, SysUtils unit): the system locale record.
namespace Borland.Vcl
{
    public struct TSysLocale
    {
        public int DefaultLCID;
        public int PriLangID;
        public int SubLangID;
        public bool FarEast;
        public bool MiddleEast;
    }
}
