using System;
using Bentley.Geometry;

namespace Bentley.DgnPlatform.TextEditor
    {
    /// <summary>
    /// A structure to represent a color rep when we don't have a DgnFile/aspect source.
    /// </summary>
    internal partial struct TextColorRep
        {
        /// <summary>
        /// The index has no meaning without the file it belongs to.
        /// </summary>
        private UInt32 m_index;
        /// <summary>
        /// The pointer is kept as an IntPtr. The struct does not own or free the file.
        /// </summary>
        private IntPtr m_file;
        private bool m_isMixed;
        /// <summary>
        /// Mixed is the sentinel for a selection holding more than one colour. Its index is 0 and
        /// its file pointer is null, so test the mixed flag rather than the index.
        /// </summary>
        public static unsafe TextColorRep Mixed = new TextColorRep (0, null, true);

        /// <summary>
        /// Returns to the color index.
        /// </summary>
        /// <returns></returns>
        public UInt32 GetColorIndex ()
            {
            return m_index;
            }

        /// <summary>
        /// Sets the colorIndex.
        /// </summary>
        /// <param name="colorIndex"></param>
        public void SetColorIndex (UInt32 colorIndex)
            {
            m_index = colorIndex;
            }

        /// <summary>
        /// Returns the file containing the color.
        /// </summary>
        /// <returns></returns>
        public unsafe DgnFile* GetFile ()
            {
            // This returns a null pointer when no file was ever set, because a default IntPtr is
            // zero.
            return (DgnFile*) m_file.ToPointer();
            }

        /// <summary>
        /// Sets the DgnFile.
        /// </summary>
        /// <param name="file"></param>
        public unsafe void SetFile (DgnFile* file)
            {
            // The pointer is stored as given. The caller must keep the file alive while this rep
            // is in use.
            IntPtr ptrFile = new IntPtr (file);
            m_file = ptrFile;
            }
        }
    }
