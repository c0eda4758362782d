/*
 * Member detail levels run from low 0 through medium 1 to high 2.
 */
namespace Teigha.Arc
{
public enum MemberDetalization {
  emdLow = 0,
  emdMedium,
  emdHigh
}

}
