namespace StandardContents.CreateContents.ShapedSteel
{
    /// <summary>
    /// Sizes (mm) of the section to draw, as entered in its panel.
    /// </summary>
    public class SteelTubeParameter : StandardContentsParameter
    {
        public SteelTubeParameter(string materialName, string standard, double d, double t, bool isCenterLine) : base(materialName, standard)
        {
            D = d;
            T = t;
            IsCenterLine = isCenterLine;
        }

        public double D { get; }

        public double T { get; }
    }
}
