// Stand-in for Brimeto.Vce.Coordinates.CoordinateSystemDefinition.MolodenskyDatum of the host application's SDK: a datum shifted by three translations (meters).
namespace Brimeto.Vce.Coordinates.CoordinateSystemDefinition
{
    public class MolodenskyDatum : Datum
    {
        public MolodenskyDatum() { DatumMethod = DatumMethodID.Molodensky; }
        public double TranslationX { get; set; }
        public double TranslationY { get; set; }
        public double TranslationZ { get; set; }
    }
}
