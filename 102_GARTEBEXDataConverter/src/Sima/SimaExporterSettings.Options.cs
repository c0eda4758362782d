namespace GARTEBEX.Data.Converter.Sima
{
    public partial class SimaExporterSettings
    {
        /// <summary>
        /// Property grid category of the export options.
        /// </summary>
        private const string CATEGORYMISCSCTION = "Misc";

        // Keys the options are kept under between exports.
        private const string HALSTATIONINTERVAL_OPTION = "SimaExporter.HALStationInterval";
        private const string CLOFFSET_OPTION = "SimaExporter.CLOffset";
        private const string EXPORTHALCHANGINGPOINT_OPTION = "SimaExporter.ExportHALChangingPoint";
        private const string EXPORVALCHANGINGPOINT_OPTION = "SimaExporter.ExportVALChangingPoint";
        private const string MIDDLPOINT__INSERT_OPTION = "SimaExporter.InsertMiddlePoints";
        private const string POINT_INSERT_INTERVAL_OPTION = "SimaExporter.PointInsertionInterval";

        // Names of the distance properties whose converters get their limits.
        private const string HALSTATIONINTERVALPROPERTY = "HALStationInterval";
        private const string CLOFFSETPROPERTY = "CLOffset";
        private const string POINTINSERTIONINTERVALPROPERTY = "PointInsertionInterval";
    }
}
