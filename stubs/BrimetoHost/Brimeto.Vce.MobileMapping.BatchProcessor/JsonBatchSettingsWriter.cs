// Stand-in for Brimeto.Vce.MobileMapping.BatchProcessor.JsonBatchSettingsWriter of the host application's SDK: writes batch settings to a settings file (indented JSON).
using System;
using System.IO;
using Newtonsoft.Json;
using Brimeto.Vce.MobileMapping.BatchProcessor.BatchSettings;

namespace Brimeto.Vce.MobileMapping.BatchProcessor
{
    public class JsonBatchSettingsWriter
    {
        /// <summary>Writes the settings; false and the reason when there are none or the file can't be written.</summary>
        public bool ExportBatchSettings(BatchSettingsRoot settings, string path, out string errorMessage)
        {
            errorMessage = string.Empty;
            if (settings?.Settings == null)
            {
                errorMessage = "There are no batch settings to write.";
                return false;
            }
            try
            {
                File.WriteAllText(path, JsonConvert.SerializeObject(settings, Formatting.Indented));
                return true;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is ArgumentException || e is NotSupportedException)
            {
                errorMessage = e.Message;
                return false;
            }
        }
    }
}
