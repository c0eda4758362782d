// Stand-in for the Delphi for .NET runtime (Borland.Vcl, SysUtils unit): a FindFirst/FindNext result.
namespace Borland.Vcl
{
    public struct TSearchRec
    {
        public int Time;
        public long Size;
        public int Attr;
        public string Name;
        public int ExcludeAttr;
        internal string[] Entries;
        internal int Next;
        internal string Directory;
    }
}
