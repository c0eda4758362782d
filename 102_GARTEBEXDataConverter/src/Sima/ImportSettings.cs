namespace GARTEBEX.Data.Converter.Sima
{
    /// <summary>
    /// The import options' values and the layer names as the SIMA reader (Control) names them; the values are those of
    /// ImportCmd.ImportSettings' enums.
    /// </summary>
    public static class ImportSettings
    {
        public static class PointSameNameSetting
        {
            /// <summary>A point whose name is taken is not imported.</summary>
            public const SameName Skip = SameName.BLANKID;
        }

        public static class PointNoNameSetting
        {
            /// <summary>A point without a name is given one.</summary>
            public const NoName CreateName = NoName.RANDOMBLANKPLACEHOLDER;
        }

        public static class CrossSectionAlignmentSetting
        {
            /// <summary>Cross sections go to the alignment picked in the options (the choice that opens the picker).</summary>
            public const ConnectionMethod InAlignment = ConnectionMethod.AUTOMATIC;

            /// <summary>Cross sections go to the alignment of their route.</summary>
            public const ConnectionMethod Alignment = ConnectionMethod.TEMPLATEPOINTS;
        }

        /// <summary>The layer of imported cross-section points.</summary>
        public const string ImportLayerName = "SIMA 断面点";

        /// <summary>The layer of imported road edges (width stakes).</summary>
        public const string ImportLayerPeripheryEdge = "SIMA 幅員端";
    }
}
