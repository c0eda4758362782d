// Stand-in for Brimeto.Vce.Data.QualityMessage of the host application's SDK: a message of a quality flag: its kind and text.
namespace Brimeto.Vce.Data
{
    public class QualityMessage
    {
        public QualityMessage(QualityMessageType type, string body) { Type = type; Body = body; }
        public QualityMessageType Type { get; }
        public string Body { get; }
    }
}
