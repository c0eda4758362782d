/*
 * Curve type codes that are not contiguous: kUnknownCurve is 36, after kCircleCurve at 1.
 */
namespace Teigha.Arc {

public enum CurveType {
  kUnspecifiedCurve = 0,
  kCircleCurve = 1,
  kUnknownCurve = 36,
}

}
