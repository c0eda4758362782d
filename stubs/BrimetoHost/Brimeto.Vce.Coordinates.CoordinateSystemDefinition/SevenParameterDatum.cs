// Stand-in for Brimeto.Vce.Coordinates.CoordinateSystemDefinition.SevenParameterDatum of the host application's SDK: a datum given by
// three translations, three rotations and a scale.
namespace Brimeto.Vce.Coordinates.CoordinateSystemDefinition
{
    public class SevenParameterDatum : MolodenskyDatum
    {
        public SevenParameterDatum() { DatumMethod = DatumMethodID.SevenParameter; }
        public double RotationX { get; set; }
        public double RotationY { get; set; }
        public double RotationZ { get; set; }
        public double ScaleFactor { get; set; }
    }
}
