// Stand-in for the CAD library's Teigha.DatabaseServices.TextStyleTableRecord: a text style.
namespace Teigha.DatabaseServices
{
    [System.Serializable]
    public class TextStyleTableRecord : SymbolTableRecord
    {
        public string FileName { get; set; } = "txt.shx";
        public string BigFontFileName { get; set; } = "";
        public double TextSize { get; set; }
        public double XScale { get; set; } = 1.0;
        public double ObliquingAngle { get; set; }
    }
}
