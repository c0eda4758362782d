// Stand-in for Brimeto.Vce.Data.QualityMessageType of the host application's SDK: the kind of a quality message, with the text it is shown with.
namespace Brimeto.Vce.Data
{
    public class QualityMessageType
    {
        public QualityMessageType(string name) { Name = name; }
        public string Name { get; }
        public string GetLocalizedString() => Name;
    }
}
