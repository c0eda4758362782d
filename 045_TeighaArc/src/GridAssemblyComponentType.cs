/*
 * Grid assembly component kinds, implicitly numbered: infill 0, frame 1, mullion 2.
 */
namespace Teigha.Arc
{
public enum GridAssemblyComponentType {
  egactInfill,
  egactFrame,
  egactMullion
}

}
