namespace StandardContents.CreateContents.ShapedSteel
{
    /// <summary>
    /// Sizes (mm) of the section to draw, as entered in its panel.
    /// </summary>
    public class SquareSteelTubeParameter : StandardContentsParameter
    {
        public SquareSteelTubeParameter(string materialName, string standard, double a, double b, double t, bool isCenterLine) : base(materialName, standard)
        {
            A = a;
            B = b;
            T = t;
            IsCenterLine = isCenterLine;
        }

        public double A { get; }

        public double B { get; }

        public double T { get; }
    }
}
