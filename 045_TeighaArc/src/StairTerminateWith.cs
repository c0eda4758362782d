/*
 * A stair ends with a riser (0), a tread (1) or a landing (2).
 */
namespace Teigha.Arc
{
public enum StairTerminateWith {
  estwRiser = 0,
  estwTread,
  estwLanding
}

}
