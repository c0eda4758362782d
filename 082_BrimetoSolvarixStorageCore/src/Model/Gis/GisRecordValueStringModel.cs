/*
 * Record field value holding a string, which may be null.
 */
namespace Brimeto.Solvarix.Storage.Core.Model.Gis
{
    public class GisRecordValueStringModel : GisRecordValueModel
    {
        public string Value { get; set; }
    }
}
