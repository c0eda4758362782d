// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.DimStyleTableRecord.
namespace Itjp.Ijcad.DatabaseServices
{
    public class DimStyleTableRecord : SymbolTableRecord
    {
        public double Dimscale { get; set; } = 1.0;
        public AnnotativeStates Annotative { get; set; } = AnnotativeStates.NotApplicable;

    }
}
