namespace StandardContents.Data.ShapedSteel
{
    /// <summary>
    /// One catalogue row of its steel section: name, standard and sizes in mm.
    /// </summary>
    public class RoundBarData : StandardContentsData
    {
        /// <summary>
        /// 寸法 D
        /// </summary>
        public double D { get; set; }
    }
}
