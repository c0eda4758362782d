using System;
using Brimeto.Rw.Core.Serialization;

namespace Brimeto.Rw.Core.Track.Metadata.Generic.Annotations
{
    /// <summary>
    /// A note attached to a track. Serialized as its type byte, the size of its own data and that
    /// data; unknown types are kept as raw bytes.
    /// </summary>
    public abstract class TrackAnnotation : IEquatable<TrackAnnotation>
    {
        /// <summary>
        /// One type byte plus the four-byte int size field, so 5 bytes come before the custom data.
        /// </summary>
        private const int HeaderSize = 1 + sizeof(int);

        protected TrackAnnotation(TrackAnnotationType type)
        {
            Type = type;
        }

        public TrackAnnotationType Type { get; }

        protected abstract int WriteCustomData(byte[] buffer, int offset);

        protected abstract int GetSizeInBytesOfCustomData();

        protected internal abstract TrackAnnotation Copy();

        public abstract bool Equals(TrackAnnotation other);

        public override bool Equals(object obj) => Equals(obj as TrackAnnotation);

        /// <summary>
        /// The hash uses Type alone. Equal annotations share a Type, so equal objects still hash
        /// alike.
        /// </summary>
        public override int GetHashCode() => Type.GetHashCode();

        internal int GetSerializedSize() => HeaderSize + GetSizeInBytesOfCustomData();

        internal int Serialize(byte[] buffer, int offset)
        {
            buffer[offset++] = (byte)Type;
            // The size written covers only the custom data. It must equal the bytes
            // WriteCustomData writes, or Deserialize will place the next annotation at the wrong
            // offset.
            offset = ByteConverter.Write(buffer, offset, GetSizeInBytesOfCustomData());
            return WriteCustomData(buffer, offset);
        }

        internal static int Deserialize(byte[] buffer, int offset, out TrackAnnotation annotation)
        {
            var type = (TrackAnnotationType)buffer[offset++];
            offset = ByteConverter.Read(buffer, offset, out int size);
            // A negative size or one that runs past the end of the buffer is rejected before
            // anything is allocated or copied.
            if (size < 0 || size > buffer.Length - offset)
            {
                throw new System.Runtime.Serialization.SerializationException();
            }

            switch (type)
            {
                case TrackAnnotationType.TrackPoint:
                    return TrackPointAnnotation.ReadFrom(buffer, offset, type, size, out annotation);
                default:
                    // Unknown types keep their bytes unparsed, so a later Serialize can write them
                    // back.
                    var content = new byte[size];
                    Array.Copy(buffer, offset, content, 0, size);
                    annotation = new RawTrackAnnotation(type, content);
                    return offset + size;
            }
        }
    }
}
