// Stand-in for Brimeto.Vce.MobileMapping.Jobs.MobileMappingJobBatchStatusChangedEventArgs of the host application's SDK: a batch's job whose state changed, with its error if it failed.
using System;

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public class MobileMappingJobBatchStatusChangedEventArgs : EventArgs
    {
        public MobileMappingJobBatchStatusChangedEventArgs(IMobileMappingJob job, string errorMessage)
        {
            Job = job;
            ErrorMessage = errorMessage;
        }

        public IMobileMappingJob Job { get; }

        public string ErrorMessage { get; }
    }
}
