namespace StandardContents.CreateContents.ShapedSteel
{
    /// <summary>
    /// Sizes (mm) of the section to draw, as entered in its panel.
    /// </summary>
    public class LightGaugeCChannelParameter : StandardContentsParameter
    {
        public LightGaugeCChannelParameter(string materialName, string standard, double h, double a, double c, double t) : base(materialName, standard)
        {
            H = h;
            A = a;
            C = c;
            T = t;
        }

        public double H { get; }

        public double A { get; }

        public double C { get; }

        public double T { get; }
    }
}
