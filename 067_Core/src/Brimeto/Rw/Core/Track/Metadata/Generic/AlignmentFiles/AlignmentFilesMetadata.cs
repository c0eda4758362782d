/*
 * Holds a track type and a set of alignment file entries as generic metadata. The constructor
 * requires Axis, Gradient and Cant entries and rejects any repeated file type, so every query can
 * rely on those entries. The chainage queries report an entry's own flag only when a Chainage
 * entry is also present. Serialization writes the track type, the entry count and then each entry
 * through the entry's own WriteTo. ReadFrom reverses that order and rebuilds through the
 * constructor, so data read from a buffer passes the same checks.
 */
using System.Collections.Generic;
using System.Linq;
using Brimeto.Rw.Core.Serialization;
using Brimeto.Rw.Core.Track.Factory;

namespace Brimeto.Rw.Core.Track.Metadata.Generic.AlignmentFiles
{
    /// <summary>
    /// Generic metadata class that holds the original alignment files assigned to the track.
    /// </summary>
    public sealed class AlignmentFilesMetadata : GenericMetadata
    {
        /// <summary>
        /// Passed to the base class as the layout version; ReadFrom rejects any version above 1.
        /// </summary>
        private const int StorageLayoutVersion = 1;

        readonly DesignTrackType trackType;
        /// <summary>
        /// Order is significant: Equals compares entries position by position, and serialization
        /// keeps this order.
        /// </summary>
        readonly AlignmentFilesMetadataEntry[] files;

        /// <summary>
        /// The kinds of original alignment files.
        /// </summary>
        public enum FileType
        {
            Axis = 0,
            Gradient = 1,
            Cant = 2,
            Chainage = 3,
            GaugeExtension = 4,
            Precamber = 5,
            CantOffsets = 6,
        }

        /// <summary>
        /// The type of track the files are based on.
        /// </summary>
        public DesignTrackType TrackType { get { return trackType; } }

        public bool HasChainageLine { get { return files.Any(entry => entry.Type == FileType.Chainage); } }

        public bool GradientRefersToChainage
        {
            // Single cannot fail here, because the constructor guarantees exactly one Gradient
            // entry; the same holds for Cant below.
            get { return HasChainageLine && files.Single(entry => entry.Type == FileType.Gradient).RefersToChainage; }
        }

        public bool CantRefersToChainage
        {
            get { return HasChainageLine && files.Single(entry => entry.Type == FileType.Cant).RefersToChainage; }
        }

        public bool GaugeExtensionRefersToChainage
        {
            get
            {
                // Gauge extension is optional, so a missing entry gives false instead of throwing.
                var entry = files.FirstOrDefault(f => f.Type == FileType.GaugeExtension);
                return HasChainageLine && entry != null && entry.RefersToChainage;
            }
        }

        public IEnumerable<FileType> AvailableFiles { get { return files.Select(entry => entry.Type); } }

        public bool TryGetFile(FileType type, out string fileName, out byte[] content)
        {
            bool refersToChainage;
            return TryGetFile(type, out fileName, out content, out refersToChainage);
        }

        public bool TryGetFile(FileType type, out string fileName, out byte[] content, out bool refersToChainage)
        {
            var file = files.FirstOrDefault(f => f.Type == type);
            if (file == null)
            {
                fileName = null;
                content = null;
                refersToChainage = false;
                return false;
            }
            fileName = file.FileName;
            content = file.Content;
            // The entry's flag is reported only when a chainage line exists; without a Chainage
            // entry this is false even if the stored flag is true.
            refersToChainage = HasChainageLine && file.RefersToChainage;
            return true;
        }

        public AlignmentFilesMetadata(DesignTrackType trackType, IList<AlignmentFilesMetadataEntry> files)
            : base(GetSerializedSize(files), GenericMetadataType.AlignmentFilesMetadata, StorageLayoutVersion)
        {
            this.trackType = trackType;
            // Copying to a new array keeps later changes to the caller's list from reaching this
            // instance, but the entries themselves are shared.
            this.files = files.ToArray();

            // At least Axis, Gradient, and Cant files are required.
            ThrowIfMissing(FileType.Axis);
            // Order matters only for which exception comes first; any one missing type stops
            // construction.
            ThrowIfMissing(FileType.Gradient);
            ThrowIfMissing(FileType.Cant);

            // Each file type may only appear zero or one time.
            var group = this.files.GroupBy(file => file.Type).FirstOrDefault(g => g.Count() > 1);
            if (group != null) throw new System.ArgumentException("Duplicate file type: " + group.Key.ToString());
        }

        private void ThrowIfMissing(AlignmentFilesMetadata.FileType type)
        {
            // SingleOrDefault throws InvalidOperationException when the type appears twice. A
            // repeated Axis, Gradient or Cant entry therefore fails here, before the duplicate
            // check.
            if (files.SingleOrDefault(entry => entry.Type == type) == null)
                throw new System.ArgumentException("Required file type is missing: " + type.ToString());
        }

        /// <summary>
        /// Compares this instance with another for equality.
        /// Currently, the configuration would need to be exactly the same.
        /// </summary>
        /// <param name="other">The other metadata to compare.</param>
        /// <returns>True, if the two instances are equal.</returns>
        public override bool Equals(GenericMetadata other)
        {
            var o = other as AlignmentFilesMetadata;
            if (o == null) return false;
            if (trackType != o.trackType) return false;
            // Two instances holding the same entries in a different order compare as unequal.
            if (o.files.Length != files.Length) return false;

            for (int i = 0; i < files.Length; i++)
            {
                var file0 = files[i];
                var file1 = o.files[i];
                if (!file0.Equals(file1)) return false;
            }
            return true;
        }

        internal override bool IsTransformable
        {
            get
            {
                return false;
            }
        }

        internal override void ApplyTransform(System.Func<double, double> stationComputer)
        {
            throw new System.NotSupportedException();
        }

        internal override GenericMetadata Duplicate()
        {
            // Each entry clone gets its own content array, so the copy shares no byte buffers with
            // this instance.
            var tempFiles = files.Select(file => file.Clone()).ToArray();
            return new AlignmentFilesMetadata(TrackType, tempFiles);
        }

        protected override int WriteCustomData(byte[] buffer, int offset)
        {
            // Layout: track type as int, entry count as int, then the entries back to back.
            // ReadFrom must read them in this order.
            offset = ByteConverter.Write(buffer, offset, (int)TrackType);
            int count = files.Length;
            offset = ByteConverter.Write(buffer, offset, count);
            foreach (var file in files)
                offset = file.WriteTo(buffer, offset);

            return offset;
        }

        static int GetSerializedSize(IEnumerable<AlignmentFilesMetadataEntry> files)
        {
            return 20 + files.Sum(file => file.GetSizeInBytes());
        }

        internal static int ReadFrom(int storageLayoutVersion, byte[] buffer, int offset, out GenericMetadata metadata)
        {
            if (storageLayoutVersion > 1) throw new System.NotSupportedException(storageLayoutVersion.ToString());

            int trackType;
            int count;
            offset = ByteConverter.Read(buffer, offset, out trackType);

            offset = ByteConverter.Read(buffer, offset, out count);
            // Each entry takes more than one byte, so a count larger than the remaining bytes
            // cannot be valid. This rejects corrupt or negative counts before allocating the
            // array.
            if (count < 0 || count > buffer.Length - offset) throw new System.Runtime.Serialization.SerializationException();
            var files = new AlignmentFilesMetadataEntry[count];
            for (int i = 0; i < count; i++)
                offset = AlignmentFilesMetadataEntry.ReadFrom(buffer, offset, out files[i]);

            // Data lacking a required type or holding a duplicate fails in the constructor with an
            // argument exception, not a serialization exception.
            metadata = new AlignmentFilesMetadata((DesignTrackType)trackType, files);
            return offset;
        }
    }
}
