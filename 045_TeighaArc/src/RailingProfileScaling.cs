/*
 * Profile scaling choices numbered 0 to 3, with no scaling first.
 */
namespace Teigha.Arc
{
public enum RailingProfileScaling {
  erpsNoScale = 0,
  erpsScaleToFitWidth,
  erpsScaleToFitDepth,
  erpsScaleToFit
}

}
