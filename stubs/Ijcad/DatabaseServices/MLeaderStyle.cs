// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.MLeaderStyle: a multileader style (its scale and annotative state).
namespace Itjp.Ijcad.DatabaseServices
{
    public class MLeaderStyle : DBObject
    {
        public string Name { get; set; } = "Standard";
        public double Scale { get; set; } = 1.0;
        public AnnotativeStates Annotative { get; set; } = AnnotativeStates.NotApplicable;
    }
}
