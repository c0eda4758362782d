/*
 * Four event codes, 0 to 3, one for each kind of change named.
 */
namespace Teigha.Arc {

public enum EventType {
  eAppended = 0,
  eModified = 1,
  eErased = 2,
  eModifiedGraphics = 3,
}

}
