/*
 * Lists operation codes as integers in two blocks: 0 through 10, then 100 through 121. Several
 * names recur across the blocks with different case or spelling, and each has its own value. For
 * example, eExtrusion is 4 while eextrusion1 is 107.
 */
namespace Teigha.FacetModeler {
using Teigha.Arc;

public enum BooleanOperation {
  eUnion = 0,
  eIntersection = 1,
  eDifference = 2,
  eXOR = 3,
  eExtrusion = 4,
  eRevolution = 5,
  eInsideBody = 6,
  eInsideFrame = 7,
  eCustom = 8,
  eTemporaryExtensionByTwoContours = 9,
  eTemporaryExtensionExtrusionByTrs = 10,
  eclone = 100,
  enegate = 101,
  emergeCoincidentVertices = 102,
  emergeCoplanarEntities = 103,
  ecombine = 104,
  ebox = 105,
  epyramid = 106,
  eextrusion1 = 107,
  eextrusion2 = 108,
  eextrusion3 = 109,
  erevolution1 = 110,
  erevolution2 = 111,
  einsideBody = 112,
  einsideFrame = 113,
  ecustomInternal = 114,
  esection = 115,
  ecutWithExtrusion = 116,
  ecutWithInfExtrusion = 117,
  eextrude = 118,
  eTemporary_Extension_byTwoContours = 119,
  eTemporary_Extension_byTwoProfiles = 120,
  eTemporary_Extension_extrusionByTrs = 121,
}

}
