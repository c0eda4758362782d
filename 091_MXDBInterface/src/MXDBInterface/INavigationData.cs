using MXDbSharedCode.SharedCode.Obnofen;
using System.Collections.Generic;

namespace MXDBInterface
{
    //!< Interface representing containter of Navigation data .
    public interface INavigationData : ICaptureData
    {

        /// <summary>
        /// Trajectory records and their covariance records are exposed as separate sequences.
        /// </summary>
        IEnumerable<NavRecord> NavRecords { get;} //!< List of NavRecord or Trajectory data presents in the mission.
        IEnumerable<RmsRecord> RmsRecords { get;} //!< List of RmsRecord or Covariance data presents in the mission.
    }
}
