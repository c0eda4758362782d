/*
 * Each nonzero value is a separate bit, so values can be combined with bitwise OR.
 */
namespace Teigha.FacetModeler {
using Teigha.Arc;

public enum FaceOrientation {
  efoDefault = 0,
  efoTop = 1,
  efoBottom = 2,
  efoLeft = 4,
  efoRight = 8,
  efoFront = 16,
  efoBack = 32,
  efoDiscard = 128,
}

}
