using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;
using Brimeto.Rw.Core.Serialization;
using Brimeto.Rw.Core.Utils;

namespace Brimeto.Rw.Core.Track.Metadata.Generic.AlignmentFiles
{
    /// <summary>
    /// One original file type and contents assigned to a track.
    /// </summary>
    public sealed class AlignmentFilesMetadataEntry : IEquatable<AlignmentFilesMetadataEntry>
    {
        readonly AlignmentFilesMetadata.FileType type;
        readonly string fileName;
        readonly bool refersToChainage;
        readonly byte[] content;

        /// <summary>
        /// Creates an original file entry with the given type, filename and content.
        /// </summary>
        /// <param name="type">The original file type.</param>
        /// <param name="fileName">The file name.</param>
        /// <param name="entry">The resulting entry. null, if the file could not be read.</param>
        /// <returns>True, if the entry was created.</returns>
        public static bool TryCreate(AlignmentFilesMetadata.FileType type, string fileName, out AlignmentFilesMetadataEntry entry)
        {
            return TryCreate(type, fileName, false, out entry);
        }

        /// <summary>
        /// Creates an original file entry with the given type, filename and content.
        /// </summary>
        /// <param name="type">The original file type.</param>
        /// <param name="fileName">The file name.</param>
        /// <param name="refersToChainage">Only applicable for an RMS track with Line Work, indicates whether gradient, or cant, are created relative to a chainage line.</param>
        /// <param name="entry">The resulting entry. null, if the file could not be read.</param>
        /// <returns>True, if the entry was created.</returns>
        public static bool TryCreate(AlignmentFilesMetadata.FileType type, string fileName, bool refersToChainage, out AlignmentFilesMetadataEntry entry)
        {
            byte[] content;

            // A missing file yields false and a null entry instead of an exception.
            if (!File.Exists(fileName))
            {
                entry = null;
                return false;
            }
            content = WinCe.FileReadAllBytes(fileName);

            // Drop any directory info from path.
            fileName = Path.GetFileName(fileName);
            entry = new AlignmentFilesMetadataEntry(type, fileName, refersToChainage, content);
            return true;
        }

        /// <summary>
        /// Creates an original file entry with the given type, filename and content.
        /// </summary>
        /// <param name="type">The original file type.</param>
        /// <param name="fileName">The file name.</param>
        /// <param name="refersToChainage">Only applicable for an RMS track with Line Work, indicates whether gradient, or cant, are created relative to a chainage line.</param>
        /// <param name="content">The file content.</param>
        public AlignmentFilesMetadataEntry(AlignmentFilesMetadata.FileType type, string fileName, bool refersToChainage, byte[] content)
        {
            this.type = type;
            this.fileName = fileName;
            this.refersToChainage = refersToChainage;
            // Content is kept by reference. Changes by the caller to the array show through.
            this.content = content;
        }

        internal AlignmentFilesMetadata.FileType Type
        {
            get { return type; }
        }

        internal string FileName
        {
            get { return fileName; }
        }

        internal bool RefersToChainage
        {
            get { return refersToChainage; }
        }

        internal byte[] Content
        {
            get { return content; }
        }

        internal AlignmentFilesMetadataEntry Clone()
        {
            // The copy takes its own byte array. The name string is immutable and can be shared.
            var tempContent = new byte[content.Length];
            Array.Copy(content, tempContent, content.Length);
            return new AlignmentFilesMetadataEntry(type, fileName, refersToChainage, tempContent);
        }

        /// <summary>
        /// Implementation of the equatable interface. Compares two instances for equality.
        /// </summary>
        /// <param name="other">The other instance to compare.</param>
        /// <returns>True, if the two instances are equal.</returns>
        public bool Equals(AlignmentFilesMetadataEntry other)
        {
            if (other == null) return false;
            if (ReferenceEquals(this, other)) return true;
            if (type != other.type) return false;
            // The comparison is ordinal and case-sensitive.
            if (fileName != other.fileName) return false;
            if (refersToChainage != other.refersToChainage) return false;

            return content.SequenceEqual(other.content);
        }

        internal int GetSizeInBytes()
        {
            // Must equal the bytes WriteTo emits. The sum does not depend on field order, which
            // differs from the write order. Example: "a.txt" with 100 bytes of content gives 4 +
            // (4 + 5) + 1 + 4 + 100 = 118.
            return sizeof(int) // File type
                + GetStringEncodingSize(fileName) // Encoded filename.
                + sizeof(bool) // Whether the file refers to a track with chainage line.
                + sizeof(int) // The content size.
                + content.Length;
        }

        internal int WriteTo(byte[] buffer, int offset)
        {
            offset = ByteConverter.Write(buffer, offset, (int)type);
            offset = ByteConverter.Write(buffer, offset, refersToChainage);
            offset = ByteConverter.Write(buffer, offset, content.Length);
            // The content length precedes the name. ReadFrom therefore validates it only after the
            // name has been read.
            offset = Serialize(buffer, offset, fileName);
            int count = content.Length;
            Array.Copy(content, 0, buffer, offset, count);
            return offset + count;
        }

        internal static int ReadFrom(byte[] buffer, int offset, out AlignmentFilesMetadataEntry fileEntry)
        {
            int type;
            string fileName;
            bool refersToChainage;
            int size;
            offset = ByteConverter.Read(buffer, offset, out type);
            offset = ByteConverter.Read(buffer, offset, out refersToChainage);
            offset = ByteConverter.Read(buffer, offset, out size);
            offset = Deserialize(buffer, offset, out fileName);
            // This rejects negative sizes and sizes running past the buffer before allocating.
            if (size < 0 || size > buffer.Length - offset) throw new SerializationException();
            var content = new byte[size];
            Array.Copy(buffer, offset, content, 0, size);
            offset += size;
            fileEntry = new AlignmentFilesMetadataEntry((AlignmentFilesMetadata.FileType)type, fileName, refersToChainage, content);
            return offset;
        }

        private static int GetStringEncodingSize(string str)
        {
            return sizeof(int) + Encoding.UTF8.GetByteCount(str);
        }

        private static int Serialize(byte[] buffer, int offset, string str)
        {
            var utf8 = Encoding.UTF8;
            string item = str;
            // This is the UTF-8 byte count, not the character count. For example, "ä" is 1
            // character but 2 bytes.
            int size = GetStringEncodingSize(item) - sizeof(int);
            offset = ByteConverter.Write(buffer, offset, size);
            offset += utf8.GetBytes(item, 0, item.Length, buffer, offset);
            return offset;
        }

        private static int Deserialize(byte[] buffer, int offset, out string str)
        {
            var utf8 = Encoding.UTF8;
            int size;
            offset = ByteConverter.Read(buffer, offset, out size);
            // A length prefix that is negative or points past the buffer counts as corrupt data.
            if (size < 0 || size > buffer.Length - offset) throw new SerializationException();
            str = utf8.GetString(buffer, offset, size);
            return offset + size;
        }
    }
}
