using System.Collections.Generic;

namespace MXDBInterface
{
    //! Interface representing CaptureFileSet class
    /*!
     * A collection of capture files (e.g. .txt, .mxips, .imu, .idx, .mxtd)
     */
    public interface ICaptureFileSet<TDeviceType> : IMxDbObject where TDeviceType : IDevice
    {
        /// <summary>
        /// Assigned files are looked up later by their CaptureFileType through GetAssignedFile.
        /// </summary>
        void AssignFile(ICaptureFile file);
        void RemoveFile(ICaptureFile file);
        ICaptureFile GetAssignedFile(CaptureFileType type);
        IEnumerable<ICaptureFile> GetDeviceRelatedFiles();
    }
}
