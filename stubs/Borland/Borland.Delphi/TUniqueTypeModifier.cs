// Stand-in for the Delphi for .NET runtime (Borland.Delphi): the base a Pascal "type X = type Y" declaration derives from, making X a distinct type.
namespace Borland.Delphi
{
    public class TUniqueTypeModifier
    {
    }
}
