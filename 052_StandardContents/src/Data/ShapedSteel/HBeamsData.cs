namespace StandardContents.Data.ShapedSteel
{
    /// <summary>
    /// One catalogue row of its steel section: name, standard and sizes in mm.
    /// </summary>
    public class HBeamsData : StandardContentsData
    {
        /// <summary>
        /// 外法一定 (outside size fixed) series
        /// </summary>
        public bool IsExternal { get; set; }

        /// <summary>
        /// 寸法 H
        /// </summary>
        public double H { get; set; }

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
        /// 寸法 R
        /// </summary>
        public double R { get; set; }
    }
}
