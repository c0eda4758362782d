// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): the base of TList giving Count as a method, for callers that call Count() while others read the Count property.
namespace Borland.Vcl
{
    public abstract class TListCore
    {
        protected abstract int GetCount();

        public int Count() { return GetCount(); }
    }
}
