/*
 * Rounding direction: nearest 0, up 1, down 2.
 */
namespace Teigha.Arc
{
public enum ScheduleRoundOffType {
  esrotNearest = 0,
  esrotUp,
  esrotDown
}

}
