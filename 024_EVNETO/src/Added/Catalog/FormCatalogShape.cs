namespace EVNETO.Catalog
{
    /// <summary>
    /// Input ranges of a catalog item's outline (width, height, depth, embedded depth) in millimetres.
    /// </summary>
    public static class FormCatalogShape
    {
        public const decimal _minWidth = 0.1m;
        public const decimal _maxWidth = 10000m;
        public const decimal _minHeight = 0.1m;
        public const decimal _maxHeight = 10000m;
        public const decimal _minDepth = 0m;
        public const decimal _maxDepth = 10000m;
        public const decimal _minEmbedded = 0m;
        public const decimal _maxEmbedded = 10000m;
    }
}
