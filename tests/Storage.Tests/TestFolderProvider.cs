using System;
using System.Collections.Generic;
using System.IO;

namespace Storage.Tests
{
    /// <summary>
    /// Points every storage location into one fresh temporary folder, deleted on Dispose.
    /// </summary>
    public class TestFolderProvider : Brimeto.Solvarix.IFolderProvider.IFolderProvider, IDisposable
    {
        public TestFolderProvider()
        {
            // The GUID in the name keeps tests that run in parallel out of each other's folders.
            Root = Path.Combine(Path.GetTempPath(), "storage-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Root);
        }

        public string Root { get; }

        private string Sub(string name)
        {
            // The folder is created on every access, so callers can write into a returned path at
            // once. CreateDirectory does nothing when the folder already exists.
            string path = Path.Combine(Root, name);
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// This is the root itself, not a subfolder.
        /// </summary>
        public string MySolvarixDir => Root;
        public string GeodataDir => Sub("Geodata");
        public string CameraCalibrationDir => Sub("CameraCalibration");
        public string BrimetoConnectDir => Sub("Connect");
        public string ConfigFilesDir => Sub("Config");
        public string EncoreApplicationDataDir => Sub("AppData");
        public string KeyDir => Sub("Key");
        public string KeyBackupDir => Sub("KeyBackup");
        public string FixedDir => Sub("Fixed");
        public string WavDir => Sub("Wav");
        public string NtripDir => Sub("Ntrip");
        public string StockDir => Sub("Stock");
        public string LogFileDir => Sub("Log");
        public string TempPath => Sub("Temp");
        public string ApplicationData => Sub("ApplicationData");
        public string Settings => Sub("Settings");
        public string PostProcessPath => Sub("PostProcess");
        public string XFiles => Sub("XFiles");
        public string Media => Sub("Media");
        public string BackupOldFormat => Sub("BackupOldFormat");
        public string Backup => Sub("Backup");
        public string ExportPath => Sub("Export");
        public string SolvarixWMS => Sub("WMS");
        public string Mosaics => Sub("Mosaics");
        public string Calibrations => Sub("Calibrations");
        public string DeprecatedMySolvarixPath => Sub("Deprecated");
        public bool IgnoreDeprecatedMySolvarix { get; set; }

        /// <summary>
        /// This creates both Media and the project folder below it.
        /// </summary>
        public string GetProjectMediaFolder(string projectName) => Sub(Path.Combine("Media", projectName));
        /// <summary>
        /// Getting the folder creates it first, so the delete never fails because the folder is
        /// missing.
        /// </summary>
        public void DeleteProjectMediaFolder(string projectName) => Directory.Delete(GetProjectMediaFolder(projectName), true);
        /// <summary>
        /// Gallery calls do nothing here.
        /// </summary>
        public void AddFolderToMediaGallery(string folderName, bool recursive) { }
        public void AddFileToMediaGallery(string pathAndFileName) { }
        public void RemoveFileFromMediaGallery(string pathAndFileName) { }
        public List<string> SdCardRootDirectories { get; } = new List<string>();
        public string ProjectTempPath => Sub("ProjectTemp");

        public void Dispose()
        {
            // Only IOException is swallowed, so a file still held open does not fail the test.
            // Other exceptions still propagate.
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }
    }
}
