namespace Brimeto.Vce.Data.MIVATIX
{
    /// <summary>
    /// point in a coordinate system.
    /// </summary>
    public class PointCS
    {
        /// <summary>
        /// constructor
        /// </summary>
        public PointCS()
        {
        }
    }
}
