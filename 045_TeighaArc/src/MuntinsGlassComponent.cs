/*
 * Muntin glass targets, numbered explicitly: top 0, all 1, single 2.
 */
namespace Teigha.Arc
{
public enum MuntinsGlassComponent {
  emgpTop = 0,
  emgpAll = 1,
  emgpSingle = 2
}

}
