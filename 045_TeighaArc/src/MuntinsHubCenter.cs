/*
 * Six hub positions whose explicit values 0 to 5 go around the corners, not row by row.
 */
namespace Teigha.Arc
{
public enum MuntinsHubCenter {
  emhcBottomLeft = 0,
  emhcTopLeft = 1,
  emhcTopCenter = 2,
  emhcTopRight = 3,
  emhcBottomRight = 4,
  emhcBottomCenter = 5
}

}
