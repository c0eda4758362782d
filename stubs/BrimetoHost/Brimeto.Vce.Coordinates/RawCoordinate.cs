// Stand-in for Brimeto.Vce.Coordinates.RawCoordinate of the host application's SDK: a position as measured: in its reference frame at its epoch (decimal year), before any transformation.
namespace Brimeto.Vce.Coordinates
{
    public class RawCoordinate
    {
        public RawCoordinate(ICoordinate rawPosition, double epoch, string frame, bool isTransformed)
        {
            RawPosition = rawPosition;
            Epoch = epoch;
            Frame = frame;
            IsTransformed = isTransformed;
        }

        public ICoordinate RawPosition { get; }
        public double Epoch { get; }
        public string Frame { get; }
        public bool IsTransformed { get; }
    }
}
