/*
 * Display component codes 0 to 8, with edcUnknown at zero and each value distinct.
 */
namespace Teigha.Arc {

public enum DisplayComponents {
  edcUnknown = 0,
  edcPlanLineworkComp = 1,
  edc2DSectElevLineworkComp = 2,
  edc3DBodyComp = 3,
  edcSectionedBodyComp = 4,
  edcSectionedBoundaryComp = 5,
  edcPlanHatch = 6,
  edcSurfaceHatch = 7,
  edcSectionHatch = 8,
}

}
