// Stand-in for Brimeto.Vce.Epm.Adapter.IJobCancel of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Epm.Adapter
{
    public interface IJobCancel
    {
        void CancelJob();
    }
}
