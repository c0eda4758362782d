// Stand-in for the Delphi for .NET runtime (Borland.Delphi): a unit finalization routine.
namespace Borland.Delphi
{
    public delegate void _FinalizeHandler();
}
