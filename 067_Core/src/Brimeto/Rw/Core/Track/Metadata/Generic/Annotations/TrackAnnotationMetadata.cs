using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Brimeto.Rw.Core.Serialization;

namespace Brimeto.Rw.Core.Track.Metadata.Generic.Annotations
{
    /// <summary>
    /// Generic metadata class to store report code locations on the track.
    /// All local station (chainage) values are relative to the track.
    /// </summary>
    public sealed class TrackAnnotationMetadata : GenericMetadata
    {
        /// <summary>
        /// Locations of the chainage annotations.
        /// </summary>
        public TrackAnnotation[] Annotations { get { return annotations; } }
        private readonly TrackAnnotation[] annotations;

        /// <summary>
        /// Initializes a new instance of the <see cref="TrackAnnotationMetadata"/> class.
        /// </summary>
        /// <param name="annotations">The report code locations on the track.</param>
        public TrackAnnotationMetadata(IList<TrackAnnotation> annotations)
            : base(GetSerializedSize(annotations), GenericMetadataType.Annotations, 1)
        {
            if (annotations == null) throw new ArgumentNullException("annotations");
            // A new array is made, but the annotation objects are shared with the caller.
            this.annotations = annotations.ToArray();
        }

        /// <summary>
        /// Compares this instance with another for equality.
        /// </summary>
        /// <param name="other">The other metadata to compare.</param>
        /// <returns>True, if the two instances are equal.</returns>
        public override bool Equals(GenericMetadata other)
        {
            var o = other as TrackAnnotationMetadata;
            // Annotations are compared pairwise in order, so a reordered list is unequal.
            return o == null ? false : Annotations.SequenceEqual(o.Annotations);
        }

        internal override bool IsTransformable
        {
            get
            {
                return false;
            }
        }

        internal override void ApplyTransform(Func<double, double> stationComputer)
        {
            throw new NotSupportedException();
        }

        internal override GenericMetadata Duplicate()
        {
            int count = Annotations.Length;
            var tempAnnotations = new TrackAnnotation[count];
            // Each annotation is copied so the duplicate shares no mutable content.
            for (int i = 0; i < count; i++)
                tempAnnotations[i] = Annotations[i].Copy();
            return new TrackAnnotationMetadata(tempAnnotations);
        }

        protected override int WriteCustomData(byte[] buffer, int offset)
        {
            int count = Annotations.Length;
            offset = ByteConverter.Write(buffer, offset, count);

            foreach (TrackAnnotation annotation in Annotations)
            {
                // The serialized size should match.
                int expectedOffsetAfterItem = offset + annotation.GetSerializedSize();
                offset = annotation.Serialize(buffer, offset);
                if (offset != expectedOffsetAfterItem) throw new SerializationException();
            }

            return offset;
        }

        static int GetSerializedSize(IList<TrackAnnotation> annotations)
        {
            // Returning -1 keeps the base constructor argument from dereferencing null. The
            // constructor body then throws ArgumentNullException.
            if (annotations == null) return -1;

            return 16 + annotations.Sum(a => a.GetSerializedSize());
        }

        internal static int ReadFrom(int storageLayoutVersion, byte[] buffer, int offset, out GenericMetadata metadata)
        {
            // Only layout version 1 is readable.
            if (storageLayoutVersion != 1) throw new NotSupportedException();

            int count;
            offset = ByteConverter.Read(buffer, offset, out count);
            // Each annotation takes at least one byte, so a larger count means corrupt data.
            if (count < 0 || count > buffer.Length - offset) throw new SerializationException();

            TrackAnnotation[] annotations = new TrackAnnotation[count];

            for (int i = 0; i < count; i++)
                offset = TrackAnnotation.Deserialize(buffer, offset, out annotations[i]);

            metadata = new TrackAnnotationMetadata(annotations);
            return offset;
        }
    }
}
