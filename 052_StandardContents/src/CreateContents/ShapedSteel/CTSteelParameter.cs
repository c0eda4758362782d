namespace StandardContents.CreateContents.ShapedSteel
{
    /// <summary>
    /// Sizes (mm) of the section to draw, as entered in its panel.
    /// </summary>
    public class CTSteelParameter : StandardContentsParameter
    {
        public CTSteelParameter(string materialName, string standard, double h, double b, double t1, double t2, double r, bool isCenterLine) : base(materialName, standard)
        {
            H = h;
            B = b;
            T1 = t1;
            T2 = t2;
            R = r;
            IsCenterLine = isCenterLine;
        }

        public double H { get; }

        public double B { get; }

        public double T1 { get; }

        public double T2 { get; }

        public double R { get; }
    }
}
