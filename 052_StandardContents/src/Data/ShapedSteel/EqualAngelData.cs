namespace StandardContents.Data.ShapedSteel
{
    /// <summary>
    /// One catalogue row of its steel section: name, standard and sizes in mm.
    /// </summary>
    public class EqualAngelData : StandardContentsData
    {
        /// <summary>
        /// 寸法 AB
        /// </summary>
        public double AB { get; set; }

        /// <summary>
        /// 寸法 T
        /// </summary>
        public double T { get; set; }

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
