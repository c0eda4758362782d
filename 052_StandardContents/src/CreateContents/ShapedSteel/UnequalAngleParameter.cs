namespace StandardContents.CreateContents.ShapedSteel
{
    /// <summary>
    /// Sizes (mm) of the section to draw, as entered in its panel.
    /// </summary>
    public class UnequalAngleParameter : StandardContentsParameter
    {
        public UnequalAngleParameter(string materialName, string standard, double a, double b, double t, double r1, double r2) : base(materialName, standard)
        {
            A = a;
            B = b;
            T = t;
            R1 = r1;
            R2 = r2;
        }

        public double A { get; }

        public double B { get; }

        public double T { get; }

        public double R1 { get; }

        public double R2 { get; }
    }
}
