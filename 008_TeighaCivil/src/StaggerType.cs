/*
 * Declares four stagger types with explicit values 0 to 3.
 */
namespace Teigha.Civil
{
  public enum StaggerType
  {
    eNoStaggering =0,
    eStaggerBothSides =1,
    eStaggerRight =2,
    eStaggerLeft =3
  }
}
