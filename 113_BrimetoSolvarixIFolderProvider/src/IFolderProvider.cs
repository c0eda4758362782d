/*
 * Declares a contract that gives callers directory and file paths as string properties, such as
 * data, key, backup, log, temp, media and export locations. It also declares operations that find
 * or delete a project's media folder and add or remove folders and files in a media gallery. It
 * holds no logic; each behaviour comes from whatever class implements it.
 */
using System;
using System.Collections.Generic;

namespace Brimeto.Solvarix.IFolderProvider
{
    public interface IFolderProvider
    {
        string MySolvarixDir { get; }
        string GeodataDir { get; }
        string CameraCalibrationDir { get; }
        string BrimetoConnectDir { get; }
        string ConfigFilesDir { get; }
        string EncoreApplicationDataDir { get; }
        string KeyDir { get; }
        string KeyBackupDir { get; }
        string FixedDir { get; }
        string WavDir { get; }
        string NtripDir { get; }
        string StockDir { get; }
        string LogFileDir { get; }
        string TempPath { get; }
        string ApplicationData { get; }
        string Settings { get; }

        string PostProcessPath { get; }
        string XFiles { get; }
        string Media { get; }
        string BackupOldFormat { get; }
        string Backup { get; }
        string ExportPath { get; }
        string SolvarixWMS { get; }
        string Mosaics { get; }
        string Calibrations { get; }
        string DeprecatedMySolvarixPath { get; }

        /// <summary>
        /// This is the only property with a setter, so it is the one setting callers can change
        /// through this interface.
        /// </summary>
        bool IgnoreDeprecatedMySolvarix { get; set; }

        /// <summary>
        /// Takes the same project-name key as DeleteProjectMediaFolder, so both calls refer to the
        /// same project.
        /// </summary>
        string GetProjectMediaFolder(string projectName);
        void DeleteProjectMediaFolder(string projectName);
        /// <summary>
        /// The recursive flag lets the caller choose whether only the named folder or also its
        /// subfolders is added.
        /// </summary>
        void AddFolderToMediaGallery(string folderName, bool recursive);
        void AddFileToMediaGallery(string pathAndFileName);
        void RemoveFileFromMediaGallery(string pathAndFileName);

        List<String> SdCardRootDirectories { get; }

        String ProjectTempPath { get; }
    }
}
