// Stand-in for Brimeto.Vce.MobileMapping.BatchProcessor.JsonBatchSettingsReader of the host application's SDK: reads batch settings from JSON text or a settings file.
using System;
using System.IO;
using Newtonsoft.Json;
using Brimeto.Vce.MobileMapping.BatchProcessor.BatchSettings;

namespace Brimeto.Vce.MobileMapping.BatchProcessor
{
    public class JsonBatchSettingsReader
    {
        /// <summary>The settings the text holds; null when it holds none or is not JSON.</summary>
        public BatchSettingsRoot ReadJsonString(string json)
        {
            try
            {
                var root = JsonConvert.DeserializeObject<BatchSettingsRoot>(json ?? string.Empty);
                return root?.Settings == null ? null : root;
            }
            catch (JsonException)
            {
                return null;
            }
        }

        /// <summary>The settings of the file; null and the reason when it can't be read or holds no settings.</summary>
        public BatchSettingsRoot ImportSettings(string path, out string errorMessage)
        {
            errorMessage = string.Empty;
            string json;
            try
            {
                json = File.ReadAllText(path);
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
            {
                errorMessage = e.Message;
                return null;
            }
            var root = ReadJsonString(json);
            if (root == null)
                errorMessage = "The file " + path + " holds no batch settings.";
            return root;
        }
    }
}
