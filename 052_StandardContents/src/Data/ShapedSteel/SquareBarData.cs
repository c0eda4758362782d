namespace StandardContents.Data.ShapedSteel
{
    /// <summary>
    /// One catalogue row of its steel section: name, standard and sizes in mm.
    /// </summary>
    public class SquareBarData : StandardContentsData
    {
        /// <summary>
        /// 寸法 A
        /// </summary>
        public double A { get; set; }
    }
}
