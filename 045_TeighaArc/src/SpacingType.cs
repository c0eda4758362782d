/*
 * Spacing modes: manual 0, bay 1, even 2.
 */
namespace Teigha.Arc
{
public enum SpacingType {
  estManual = 0,
  estBay,
  estEven
}

}
