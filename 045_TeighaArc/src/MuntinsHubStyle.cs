/*
 * Muntin hub style is either open (0) or closed (1).
 */
namespace Teigha.Arc
{
public enum MuntinsHubStyle {
  emhsOpen = 0,
  emhsClosed
}

}
