/*
 * Four display types, each a distinct single bit; a zero-initialized value matches none.
 */
namespace Teigha.Civil
{
  public enum SurfaceADisplayType
  {
    esadt2DSolid = 1,
    esadt3DFaces = 2,
    esadtHatchSolid = 4,
    esadtMesh = 8
  }
}
