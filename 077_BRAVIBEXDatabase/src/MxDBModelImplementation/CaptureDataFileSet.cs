/*
 * Holds the capture files assigned to one device of type T in a list that is created when first
 * needed; files can be added, removed, looked up by file type, or all returned.
 */
using System.Collections.Generic;
using System.Linq;
using MXDBInterface;

namespace BRAVIBEX.Database.MxDBModelImplementation
{
    public class CaptureDataFileSet<T> : ICaptureFileSet<T>, IMxDbObject
        where T : IDevice
    {
        private List<ICaptureFile> m_CaptureFiles;

        /// <summary>
        /// Despite its name this is an ordinary method: it replaces the list with an empty one and
        /// drops every file assigned before.
        /// </summary>
        public void MobileMappingDevice()
        {
            m_CaptureFiles = new List<ICaptureFile>();
        }
        public long Id { get; private set; }
        public string Name { get; private set; }
        public void AssignFile(ICaptureFile file)
        {
            if (m_CaptureFiles == null)
                m_CaptureFiles = new List<ICaptureFile>();
            m_CaptureFiles.Add(file);
        }
        public void RemoveFile(ICaptureFile file)
        {
            // Needs the list to exist already, through AssignFile, GetDeviceRelatedFiles or
            // MobileMappingDevice.
            m_CaptureFiles.Remove(file);
        }
        public ICaptureFile GetAssignedFile(CaptureFileType type)
        {
            // When several files share the type, the first one assigned wins; the result is null
            // when none matches.
            return m_CaptureFiles.FirstOrDefault(i => i.FileType == type);
        }
        public IEnumerable<ICaptureFile> GetDeviceRelatedFiles()
        {
            return m_CaptureFiles ?? (m_CaptureFiles = new List<ICaptureFile>());
        }

    }
}
