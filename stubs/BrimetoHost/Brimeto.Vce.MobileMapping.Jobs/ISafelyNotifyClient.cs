// Stand-in for Brimeto.Vce.MobileMapping.Jobs.ISafelyNotifyClient of the host application's SDK: lets a job hold and resume the client's refresh while it changes the project.

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public interface ISafelyNotifyClient
    {
        void SuspendClientRefresh();

        void ResumeClientRefresh();
    }
}
