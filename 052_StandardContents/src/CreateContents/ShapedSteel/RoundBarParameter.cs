namespace StandardContents.CreateContents.ShapedSteel
{
    /// <summary>
    /// Sizes (mm) of the section to draw, as entered in its panel.
    /// </summary>
    public class RoundBarParameter : StandardContentsParameter
    {
        public RoundBarParameter(string materialName, string standard, double d, bool isCenterLine) : base(materialName, standard)
        {
            D = d;
            IsCenterLine = isCenterLine;
        }

        public double D { get; }
    }
}
