/*
 * Keeps named int, string and bool settings in one JSON object in a file. Every Load and Save
 * first calls ReadFile, which replaces the in-memory object with the file's contents. Save then
 * sets one key and rewrites the whole file with indentation. If the file is missing, ReadFile
 * creates its folder and writes the current object out.
 */
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Brimeto.MGISSDK.Utilities
{
    public class JsonSettingsStore : SettingsStoreBase
    {
        private readonly string _settingsFilePath;
        /// <summary>
        /// Only mirrors the file as of the last ReadFile, since each call replaces it.
        /// </summary>
        private JObject _settings;

        public JsonSettingsStore(string settingsFilePath)
        {
            _settingsFilePath = settingsFilePath;
            // This starts empty and is not loaded in the constructor. Each Save reads the file
            // first, so keys already stored on disk are kept.
            _settings = new JObject();
        }

        public override int Load(string name, int defaultValue)
        {
            return LoadValue(name, defaultValue);
        }

        public override string Load(string name, string defaultValue)
        {
            return LoadValue(name, defaultValue);
        }

        public override bool Load(string name, bool defaultValue)
        {
            return LoadValue(name, defaultValue);
        }

        public override void Save(string name, int value)
        {
            // Refreshing first keeps keys written to the file since the last call, so only this
            // one key changes.
            ReadFile();
            _settings[name] = value;

            WriteSettingsFile();
        }

        public override void Save(string name, string value)
        {
            ReadFile();
            _settings[name] = value;
            WriteSettingsFile();
        }

        public override void Save(string name, bool value)
        {
            ReadFile();
            _settings[name] = value;
            WriteSettingsFile();
        }

        private T LoadValue<T>(string name, T defaultValue)
        {
            // With no file, for example, Load("Count", 5) creates a file holding "{}" and returns
            // 5.
            ReadFile();

            if (_settings[name] != null)
            {
                return _settings[name].Value<T>();
            }

            return defaultValue;
        }

        private void WriteSettingsFile()
        {
            using (JsonTextWriter writer = new JsonTextWriter(new StreamWriter(_settingsFilePath)) { Formatting = Formatting.Indented })
            {
                _settings.WriteTo(writer);
            }
        }

        private void ReadFile()
        {
            if (File.Exists(_settingsFilePath))
            {
                using (JsonTextReader reader = new JsonTextReader(new StreamReader(_settingsFilePath)))
                {
                    // The file's root token must be a JSON object, or this cast throws.
                    _settings = (JObject)JToken.ReadFrom(reader);
                }
            }
            else
            {
                FileUtility.CreateDirectoryFromFilePath(_settingsFilePath);
                WriteSettingsFile();
            }
        }
    }
}
