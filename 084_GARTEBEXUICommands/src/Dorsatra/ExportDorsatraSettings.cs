/*
 * Wraps a list of ExportDorsatraSetting as the root object for XmlSerializer, and reads and writes
 * the user settings file. SerializeSettings creates the folder when needed and overwrites the
 * whole file with the given settings. DeserializeSettings reads the default file or a given one
 * and returns its settings. It returns an empty list when the file is missing, has a different
 * root or fails to read.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Brimeto.DiskIO;

namespace GARTEBEX.UI.Commands.Dorsatra
{
    public class ExportDorsatraSettings
    {
        #region Definition
        /// <summary>
        /// SerializeSettings writes to a literal with this same text, so renaming only this
        /// constant would make loading and saving use different files.
        /// </summary>
        internal const string FileName = "ExportDorsatraSettings.exml";
        internal static readonly string SettingPath = SearchPath.UserAppDataPath;
        #endregion

        #region Private Attribute
        List<ExportDorsatraSetting> settings;
        #endregion

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to create the object when reading.
        /// </summary>
        public ExportDorsatraSettings()
        {
            this.Settings = new List<ExportDorsatraSetting>();
        }

        public ExportDorsatraSettings(IEnumerable<ExportDorsatraSetting> settings)
        {
            this.Settings = settings.ToList();
        }

        public List<ExportDorsatraSetting> Settings
        {
            get { return settings; }
            set { settings = value; }
        }

        public static void SerializeSettings(IEnumerable<ExportDorsatraSetting> settings)
        {
            if (!Directory.Exists(SettingPath))
            {
                Directory.CreateDirectory(SettingPath);
            }

            ExportDorsatraSettings s = new ExportDorsatraSettings(settings);
            string settingsFile = Path.Combine(SettingPath, "ExportDorsatraSettings.exml");
            XmlSerializer serializer = new XmlSerializer(typeof(ExportDorsatraSettings));
            // Passing false for append replaces any previous file instead of adding to it.
            using (StreamWriter file = new StreamWriter(settingsFile, false, Encoding.UTF8))
            {
                serializer.Serialize(file, s);
                file.Flush();
            }
        }

        public static List<ExportDorsatraSetting> DeserializeSettings(string fileName)
        {
            string configFile = string.IsNullOrEmpty(fileName) ? Path.Combine(SettingPath, FileName) : fileName;

            if (!File.Exists(configFile))
            {
                return new List<ExportDorsatraSetting>();
            }

            XmlSerializer serializer = new XmlSerializer(typeof(ExportDorsatraSettings));
            // CheckCharacters false lets the reader accept characters that XML does not allow
            // instead of failing on them.
            var readerSettings = new XmlReaderSettings { CheckCharacters = false };

            try
            {
                using (StreamReader file = new StreamReader(configFile, encoding: Encoding.UTF8))
                using (XmlReader xmlReader = XmlReader.Create(file, readerSettings))
                {
                    // CanDeserialize checks that the root element fits this type, so a foreign XML
                    // file gives an empty list instead of an exception.
                    if (serializer.CanDeserialize(xmlReader))
                    {
                        if (serializer.Deserialize(xmlReader) is ExportDorsatraSettings tsettings)
                        {
                            return tsettings.Settings.ToList();
                        }
                    }
                }
            }
            catch
            {
                // ignored
            }

            // Reached when the root element doesn't fit, or when an exception such as malformed
            // XML was swallowed above.
            return new List<ExportDorsatraSetting>();
        }
    }
}
