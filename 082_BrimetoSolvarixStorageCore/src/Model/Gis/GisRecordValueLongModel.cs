/*
 * Record field value holding a nullable long.
 */
namespace Brimeto.Solvarix.Storage.Core.Model.Gis
{
    public class GisRecordValueLongModel : GisRecordValueModel
    {
        public long? Value { get; set; }
    }
}
