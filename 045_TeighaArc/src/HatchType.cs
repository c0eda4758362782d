/*
 * Hatch kinds numbered 0 to 3, with user-defined first and solid last.
 */
namespace Teigha.Arc
{
public enum HatchType {
  ehtUserDefined = 0,
  ehtPredefined,
  ehtCustom,
  ehtSolid
}

}
