using MXDbSharedCode.SharedCode.Ladybug;
using System.Collections.Generic;

namespace MXDBInterface
{
    //!< Interface representing containter of data captured by camera device.
    public interface ICameraData : ICaptureData
    {
        /// <summary>
        /// One entry per captured image, carrying its sync information.
        /// </summary>
        IEnumerable<ImageSyncData> ImageSyncDatas { get; } //!< Sync data, contains information about each image
    }
}
