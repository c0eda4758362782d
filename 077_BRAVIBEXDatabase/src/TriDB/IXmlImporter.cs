namespace BRAVIBEX.Database.TriDB
{
    /// <summary>
    /// Moves camera, laser and installation-parameter tables between a SQLite file and XML.
    /// </summary>
    public interface IXmlImporter
    {
        bool CameraTableImported(string dbFilePath);
        void DisposeDataset();
        void ExportInstallParamsXml(string dbFilePath, string xmlFilePath);
        void ExportCameraXml(string dbFilePath, string xmlFilePath);
        void ExportLaserXml(string dbFilePath, string xmlFilePath);
        int ImportInstallParamsXml(string xml, string dbFilePath, XmlSourceTypes xmlSource);
        int ImportCameraXml(string xml, string dbFilePath, XmlSourceTypes xmlSource);
        int ImportLaserXml(string xml, string dbFilePath, XmlSourceTypes xmlSource);
    }
}
