namespace StandardContents.CreateContents
{
    /// <summary>
    /// 尺度の指定方法: a typed scale, or the drawing's plot scale (DIMSCALE).
    /// </summary>
    public enum ScaleType
    {
        DesignatedScale,
        PlotScale
    }
}
