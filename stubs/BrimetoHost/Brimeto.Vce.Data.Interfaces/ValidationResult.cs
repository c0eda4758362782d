// Stand-in for Brimeto.Vce.Data.Interfaces.ValidationResult of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>The outcome of an exporter's check of what it is given.</summary>
    public enum ValidationResult
    {
        Success,
        ErrorList,
        Confirm,
        Valid,
        Invalid,
        DataIsValid,
        DataInvalid,
        Failed,
        VR_NoError,
        VR_Error,
        HardError,
        Pass,
        Fail,
        WarningOkCancelFail,
        Yes,
        Error,
        Ok,
        Warning,
        /// <summary>Nothing the exporter can write: the export stops.</summary>
        ExportFatalErrors,
        /// <summary>The data holds errors that stop the export.</summary>
        Errors,
        /// <summary>A registration's input: not usable, usable with a question, usable.</summary>
        NotValid,
        PartiallyValid,
        OK,
        /// <summary>A command's check: it can't run; it may run once the user agrees.</summary>
        ERROR = 1800,
        CANCEL = 1801
    }
}
