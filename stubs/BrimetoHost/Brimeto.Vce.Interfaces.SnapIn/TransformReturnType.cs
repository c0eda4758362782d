// Stand-in for the host application's result of transforming a survey point (Brimeto.Vce.Coordinates.Point.Transform).
namespace Brimeto.Vce.Interfaces.SnapIn
{
    public enum TransformReturnType
    {
        Error = 0,
        Success = 1
    }
}
