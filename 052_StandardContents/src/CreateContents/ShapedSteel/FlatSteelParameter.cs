namespace StandardContents.CreateContents.ShapedSteel
{
    /// <summary>
    /// Sizes (mm) of the section to draw, as entered in its panel.
    /// </summary>
    public class FlatSteelParameter : StandardContentsParameter
    {
        public FlatSteelParameter(string materialName, string standard, double a, double b, bool isCenterLine) : base(materialName, standard)
        {
            A = a;
            B = b;
            IsCenterLine = isCenterLine;
        }

        public double A { get; }

        public double B { get; }
    }
}
