// Stand-in for Brimeto.Vce.MobileMapping.Jobs.JobOptionsValidationStatus of the host application's SDK: how a mobile mapping job's options passed their check.

namespace Brimeto.Vce.MobileMapping.Jobs
{
    public enum JobOptionsValidationStatus
    {
        ValidOptions,
        Warning,
        ERROR,
        /// <summary>The names another version gives the valid and the refused options.</summary>
        Ok = ValidOptions,
        Error = ERROR
    }
}
