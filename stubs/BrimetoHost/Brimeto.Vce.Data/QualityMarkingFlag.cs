// Stand-in for Brimeto.Vce.Data.QualityMarkingFlag of the host application's SDK: a quality flag set on entities of the project, with its messages.
namespace Brimeto.Vce.Data
{
    public class QualityMarkingFlag
    {
        public QualityMarkingFlag(uint serialNumber, uint[] observedEntities) { SerialNumber = serialNumber; ObservedEntities = observedEntities; }
        public uint SerialNumber { get; }
        public uint[] ObservedEntities { get; }
        public System.Collections.Generic.List<QualityMessage> GetMessages { get; } = new System.Collections.Generic.List<QualityMessage>();
    }
}
