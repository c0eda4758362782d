/*
 * Record field value holding a nullable bool.
 */
namespace Brimeto.Solvarix.Storage.Core.Model.Gis
{
    public class GisRecordValueBoolModel : GisRecordValueModel
    {
        public bool? Value { get; set; }
    }
}
