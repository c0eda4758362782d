/*
 * Three alignment choices: center is 0, front is 1 and back is 2.
 */
namespace Teigha.Arc
{
public enum GaAlignment {
  egaCenter = 0,
  egaFront = 1,
  egaBack = 2
}

}
