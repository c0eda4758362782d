namespace StandardContents.CreateContents.ShapedSteel
{
    /// <summary>
    /// Sizes (mm) of the section to draw, as entered in its panel.
    /// </summary>
    public class LightGaugeChannelParameter : StandardContentsParameter
    {
        public LightGaugeChannelParameter(string materialName, string standard, double h, double a, double b, double t) : base(materialName, standard)
        {
            H = h;
            A = a;
            B = b;
            T = t;
        }

        public double H { get; }

        public double A { get; }

        public double B { get; }

        public double T { get; }
    }
}
