namespace StandardContents.CreateContents.ShapedSteel
{
    /// <summary>
    /// Sizes (mm) of the section to draw, as entered in its panel.
    /// </summary>
    public class EqualAngleParameter : StandardContentsParameter
    {
        public EqualAngleParameter(string materialName, string standard, double ab, double t, double r1, double r2) : base(materialName, standard)
        {
            AB = ab;
            T = t;
            R1 = r1;
            R2 = r2;
        }

        public double AB { get; }

        public double T { get; }

        public double R1 { get; }

        public double R2 { get; }
    }
}
