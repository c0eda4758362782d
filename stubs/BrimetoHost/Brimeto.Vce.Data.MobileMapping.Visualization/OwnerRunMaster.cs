// Stand-in for Brimeto.Vce.Data.MobileMapping.Visualization.OwnerRunMaster of the host application's SDK: the application's
// master run (the run and time the run views follow).
namespace Brimeto.Vce.Data.MobileMapping.Visualization
{
    public class OwnerRunMaster
    {
        public static OwnerRunMaster Instance { get; } = new OwnerRunMaster();

        public CarrierRun CarrierRun { get; } = new CarrierRun();
    }
}
