namespace StandardContents.Data.ShapedSteel
{
    /// <summary>
    /// One catalogue row of its steel section: name, standard and sizes in mm.
    /// </summary>
    public class UnequalAngelThicknessData : StandardContentsData
    {
        /// <summary>
        /// 寸法 A
        /// </summary>
        public double A { get; set; }

        /// <summary>
        /// 寸法 B
        /// </summary>
        public double B { get; set; }

        /// <summary>
        /// 寸法 T1
        /// </summary>
        public double T1 { get; set; }

        /// <summary>
        /// 寸法 T2
        /// </summary>
        public double T2 { get; set; }

        /// <summary>
        /// 寸法 R1
        /// </summary>
        public double R1 { get; set; }

        /// <summary>
        /// 寸法 R2
        /// </summary>
        public double R2 { get; set; }
    }
}
