/*
 * Status codes returned by Wrapper3D calls, which cast the native int to this enum. Values fall
 * into two ranges: erOk and the warnings at 0 to 7, and a block from erErrors at 4096 (0x1000) up
 * to erLastError at 4117.
 */
namespace Teigha.Arc {

public enum Result {
  erOk = 0,
  erWarnings = 1,
  erWarnParamBounds = 2,
  erWarnPointNotOnThis = 3,
  erWarnEmptyContour = 4,
  erWarnSmallContour = 5,
  erWarnImproperAreas = 6,
  erWarnContourNotClosed = 7,
  erErrors = 4096,
  erNotImplementedYet = 4097,
  erInvalidIndex = 4098,
  erParamBounds = 4099,
  erPointNotOnThis = 4100,
  erInvalidTransform = 4101,
  erWrongSegType = 4102,
  erEmptyContour = 4103,
  erSingularPoints = 4104,
  erNoMetadata = 4105,
  erInvalidArgs = 4106,
  erContourIsTooSmall = 4107,
  erSelfIntersecting = 4108,
  erInvalidDirection = 4109,
  erContourNotClosed = 4110,
  erOperationNotApplicable = 4111,
  erFailedToCloseContours = 4112,
  erImproperRegionBounds = 4113,
  erImproperRegionAreas = 4114,
  erToleranceViolation = 4115,
  erFail = 4116,
  erLastError = 4117,
}

}
