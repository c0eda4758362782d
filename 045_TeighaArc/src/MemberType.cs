/*
 * Structural member kinds with explicit values: beam 0, column 1, brace 2.
 */
namespace Teigha.Arc
{
public enum MemberType {
  emtBeam = 0,
  emtColumn = 1,
  emtBrace = 2
}

}
