/*
 * Separator choices: period 0, comma 1, space 2, none 3.
 */
namespace Teigha.Arc
{
public enum ScheduleSeparator {
  essPeriod = 0,
  essComma,
  essSpace,
  essNone
}

}
