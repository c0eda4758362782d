/*
 * Camera regeneration modes, numbered 0 to 4 in declared order.
 */
namespace Teigha.Arc
{
public enum CameraRegenType {
  ecrtNone = 0,
  ecrtHide,
  ecrtShade256Color,
  ecrtShade256Edge,
  ecrtShadeFilled
}

}
