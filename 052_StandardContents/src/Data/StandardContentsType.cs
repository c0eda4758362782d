namespace StandardContents.Data
{
    /// <summary>
    /// 製図規格の項目種類
    /// </summary>
    public enum StandardContentsType
    {
        ShapedSteel,
        Bolt
    }
}
