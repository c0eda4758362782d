namespace StandardContents.CreateContents.ShapedSteel
{
    /// <summary>
    /// Sizes (mm) of the section to draw, as entered in its panel.
    /// </summary>
    public class TSteelParameter : StandardContentsParameter
    {
        public TSteelParameter(string materialName, string standard, double h, double b, double t1, double t2, double r1, double r2, bool isCenterLine) : base(materialName, standard)
        {
            H = h;
            B = b;
            T1 = t1;
            T2 = t2;
            R1 = r1;
            R2 = r2;
            IsCenterLine = isCenterLine;
        }

        public double H { get; }

        public double B { get; }

        public double T1 { get; }

        public double T2 { get; }

        public double R1 { get; }

        public double R2 { get; }
    }
}
