/*
 * Predefined space standards: espsNA at 0, then four named standards at 1 to 4.
 */
namespace Teigha.Arc
{
public enum SpacePredefinedStandard {
  espsNA = 0,
  espsBasic,
  espsBOMA,
  espsDIN277,
  espsSIS
}

}
