// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Types unit): the result of CompareValue.
namespace Borland.Vcl
{
    public enum TValueRelationship : sbyte { LessThanValue = -1, EqualsValue = 0, GreaterThanValue = 1 }
}
