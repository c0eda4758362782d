/*
 * Surface codes grouped by hundreds: walls and others at 1 to 5, ceiling and roof in the 100s,
 * floors in the 200s, columns in the 300s.
 */
namespace Teigha.Arc
{
public enum SurfaceType {
  eInteriorWalls = 1,
  eExteriorWalls = 2,
  eUndergroundWalls = 3,
  eShade = 4,
  eAir = 5,
  eCeiling = 100,
  eRoof = 101,
  eUndegroundCeiling = 102,
  eInteriorFloor = 200,
  eSlabOnGrade = 201,
  eUndegroundSlab = 202,
  eRisedFloor = 203,
  eFreestandingColumn = 300,
  eEmbeddedColumn = 301
}

}
