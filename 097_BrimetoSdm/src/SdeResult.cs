using Brimeto.Sde;

namespace Brimeto.Sdm
{
    /// <summary>
    /// Negative values are failure codes. This internal enum is separate from Sde.SdeResult, which
    /// the wrappers check.
    /// </summary>
    enum SdmResult : long
    {
        /// <summary> Invalid scan time stamp.</summary>
        InvalidScanTimeStamp = -40000,
        /// <summary> TrajectoryTimeStampCoverageError</summary>
        TrajectoryTimeStampCoverageError = -40001,    
        /// <summary> TMX file is not found.</summary>
        TmxNotFoundError = -4002,            
        /// <summary> TMX file is invalid.</summary>
        InvalidTmx = -4003,                  
    }
}
