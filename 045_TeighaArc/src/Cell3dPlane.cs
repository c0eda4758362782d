/*
 * Names the three coordinate planes, with ecpNone last at value 3.
 */
namespace Teigha.Arc
{
public enum Cell3dPlane {
  ecpXYPlane = 0,
  ecpXZPlane,
  ecpYZPlane,
  ecpNone
}

}
