namespace StandardContents.Data.ShapedSteel
{
    /// <summary>
    /// One catalogue row of its steel section: name, standard and sizes in mm.
    /// </summary>
    public class SteelTubeData : StandardContentsData
    {
        /// <summary>
        /// 寸法 D
        /// </summary>
        public double D { get; set; }

        /// <summary>
        /// 寸法 T
        /// </summary>
        public double T { get; set; }
    }
}
