// Stands in for the enum ShadowPlaneType of the graphics engine's managed layer (its native library is not here).
namespace HOOPS {
/// <summary>
/// Its values come from the native library as ints; no part names a member.
/// </summary>
public enum ShadowPlaneType {
}
}
