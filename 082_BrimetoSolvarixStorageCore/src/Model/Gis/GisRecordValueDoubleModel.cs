/*
 * Record field value holding a nullable double.
 */
namespace Brimeto.Solvarix.Storage.Core.Model.Gis
{
    public class GisRecordValueDoubleModel : GisRecordValueModel
    {
        public double? Value { get; set; }
    }
}
