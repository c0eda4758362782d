namespace Brimeto.Solvarix.Storage.Core.Types
{
    /// <summary>
    /// Point style drawing type.
    /// </summary>
    public enum PointStyleDrawType
    {
        /// <summary>
        /// Filled variants come right after their outline forms, for example poly 1 and filledpoly
        /// 2.
        /// </summary>
        none = 0,

        poly = 1,
        filledpoly = 2,

        ellipse = 3,
        filledellipse = 4,

        bitmap = 5,
        text = 6
    }
}
