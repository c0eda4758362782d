// Stands in for the struct HIC_Segment_Path of the graphics engine's managed layer (its native library is not here).
namespace HOOPS {
/// <summary>
/// Passed by value to and from the native library; no part reads a field.
/// </summary>
public struct HIC_Segment_Path {
}
}
