/*
 * Offset boundaries are set by style (0), by standard (1) or manually (2).
 */
namespace Teigha.Arc
{
public enum SpaceOffsetBoundaries {
  esobByStyle = 0,
  esobByStandard,
  esobManual
}

}
