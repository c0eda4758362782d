namespace GARTEBEX.Data.Converter.Sima
{
    public partial class SimaExporterSettings
    {
        /// <summary>
        /// Property grid category of the export options.
        /// </summary>
        private const string CATEGORYMISCSCTION = "Misc";
    }
}
