/*
 * Text case options for schedules, numbered from as-is at 0 to title at 4.
 */
namespace Teigha.Arc
{
public enum ScheduleCase {
  escAsIs = 0,
  escUpper,
  escLower,
  escSentence,
  escTitle
}

}
