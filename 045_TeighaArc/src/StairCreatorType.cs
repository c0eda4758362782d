/*
 * Creator kinds with gaps in their values at 0, 2, 3 and 5, so 1 and 4 have no name.
 */
namespace Teigha.Arc
{
public enum StairCreatorType {
  esctUShaped = 0,
  esctMultiLanding = 2,
  esctSpiral = 3,
  esctCustom = 5
}

}
