/*
 * Five classification codes numbered 0 to 4, with eNo at zero.
 */
namespace Teigha.Arc {

public enum Classification {
  eNo = 0,
  eOn = 1,
  eInner = 2,
  eOuter = 3,
  eSpanning = 4,
}

}
