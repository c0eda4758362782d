namespace StandardContents.CreateContents.ShapedSteel
{
    /// <summary>
    /// Sizes (mm) of the section to draw, as entered in its panel.
    /// </summary>
    public class LightGaugeAngelParameter : StandardContentsParameter
    {
        public LightGaugeAngelParameter(string materialName, string standard, double a, double b, double t) : base(materialName, standard)
        {
            A = a;
            B = b;
            T = t;
        }

        public double A { get; }

        public double B { get; }

        public double T { get; }
    }
}
