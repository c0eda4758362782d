using System;

namespace MXDBInterface
{
    //!< Interface representing Run segment of a mission.
    /*!
     *  A run is part of a mission has same capture parameters among all devices (e.g Ladybug frame rate)
     */
    public interface IRun : IMxDbObject
    {

        /// <summary>
        /// The property name is spelled StarTime; callers must use it exactly as written.
        /// </summary>
        DateTime StarTime {  get; set; }
        DateTime EndTime {  get; set; }
    }
}
