// Stand-in for Brimeto.Vce.MobileMapping.Jobs.IMobileMappingJob of the host application's SDK: a mobile mapping job (a computation on a mission's data) the host runs in the background.

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public interface IMobileMappingJob
    {
        string JobName { get; }

        JobStatus Status { get; }

        /// <summary>Runs the job to its end (the host runs it on its job thread).</summary>
        void Run();

        void CancelJob();

        /// <summary>What kind of job it is, as the batch panels show it.</summary>
        string JobTypeDescription { get; }
    }
}
