namespace StandardContents.Data.ShapedSteel
{
    /// <summary>
    /// One catalogue row of its steel section: name, standard and sizes in mm.
    /// </summary>
    public class LightGaugeCChannelData : StandardContentsData
    {
        /// <summary>
        /// 寸法 H
        /// </summary>
        public double H { get; set; }

        /// <summary>
        /// 寸法 A
        /// </summary>
        public double A { get; set; }

        /// <summary>
        /// 寸法 C
        /// </summary>
        public double C { get; set; }

        /// <summary>
        /// 寸法 T
        /// </summary>
        public double T { get; set; }
    }
}
