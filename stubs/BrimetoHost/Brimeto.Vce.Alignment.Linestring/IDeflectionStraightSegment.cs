// Stand-in for Brimeto.Vce.Alignment.Linestring.IDeflectionStraightSegment of the host application's SDK: a straight given by an angle and a length from the end of the line.
namespace Brimeto.Vce.Alignment.Linestring
{
    public interface IDeflectionStraightSegment : IElement
    {
        double DeflectionAngle { get; set; }
        DeflectionAngleType AngleType { get; set; }
        double Length { get; set; }
        double Elevation { get; set; }
    }
}
