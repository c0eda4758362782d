/*
 * Holds one set of template lookup values as plain settable properties, with no behaviour of its
 * own.
 */
using Brimeto.Solvarix.Storage.Core.Types;

namespace Brimeto.Solvarix.Storage.Pdt11.TemplateWorker
{
    public class TemplateFileLookupModel
    {
        public string Name { get; set; }
        public string Symbol { get; set; }
        public string Gis { get; set; }
        public string GisDisplay { get; set; }
        public string Rules { get; set; }
        public string GisSearch { get; set; }
        public string Feature { get; set; }
        public string Xtt { get; set; }
        public string Sof { get; set; }
        public string Layer { get; set; }
        public string Point { get; set; }
        public string Line { get; set; }
        public string Lsg { get; set; }
        /// <summary>
        /// TemplateVersion starts as V2 unless set, and LanguageLocal starts empty rather than
        /// null.
        /// </summary>
        public TemplateVersion TemplateVersion { get; set; } = TemplateVersion.V2;
        public string LanguageLocal { get; set; } = string.Empty;
    }
}
