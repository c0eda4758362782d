namespace StandardContents.CreateContents.ShapedSteel
{
    /// <summary>
    /// Sizes (mm) of the section to draw, as entered in its panel.
    /// </summary>
    public class SquareBarParameter : StandardContentsParameter
    {
        public SquareBarParameter(string materialName, string standard, double a, bool isCenterLine) : base(materialName, standard)
        {
            A = a;
            IsCenterLine = isCenterLine;
        }

        public double A { get; }
    }
}
