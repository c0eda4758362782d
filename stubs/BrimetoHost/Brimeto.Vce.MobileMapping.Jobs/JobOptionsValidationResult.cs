// Stand-in for Brimeto.Vce.MobileMapping.Jobs.JobOptionsValidationResult of the host application's SDK: the outcome of checking a mobile mapping job's options (a status and the message telling why).

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class JobOptionsValidationResult
    {
        public JobOptionsValidationResult(JobOptionsValidationStatus status, string message)
        {
            Status = status;
            Message = message ?? string.Empty;
        }

        public JobOptionsValidationStatus Status { get; }

        public string Message { get; }
    }
}
