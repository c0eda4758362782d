// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.TextStyleTableRecord: a text style.
namespace Itjp.Ijcad.DatabaseServices
{
    public class TextStyleTableRecord : SymbolTableRecord
    {
        public string FileName { get; set; } = "txt.shx";
        public string BigFontFileName { get; set; } = "";
        public double TextSize { get; set; }
        /// <summary>Height last used with the style.</summary>
        public double PriorSize { get; set; } = 2.5;
        public bool IsVertical { get; set; }
        public double XScale { get; set; } = 1.0;
        public double ObliquingAngle { get; set; }
    }
}
