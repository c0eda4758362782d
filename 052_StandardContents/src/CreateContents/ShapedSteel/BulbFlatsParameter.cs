namespace StandardContents.CreateContents.ShapedSteel
{
    /// <summary>
    /// Sizes (mm) of the section to draw, as entered in its panel.
    /// </summary>
    public class BulbFlatsParameter : StandardContentsParameter
    {
        public BulbFlatsParameter(string materialName, string standard, double a, double t, double d, double r1, double r2) : base(materialName, standard)
        {
            A = a;
            T = t;
            D = d;
            R1 = r1;
            R2 = r2;
        }

        public double A { get; }

        public double T { get; }

        public double D { get; }

        public double R1 { get; }

        public double R2 { get; }
    }
}
