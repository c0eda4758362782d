using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.Text;
using Brimeto.Rw.Core.Serialization;

namespace Brimeto.Rw.Core.Track.Metadata.Generic.Annotations
{
    /// <summary>
    /// Represents a feature location report.
    /// This corresponds to a location report with discrete local stations.
    /// </summary>
    public sealed class TrackPointAnnotation : TrackAnnotation
    {
        static readonly Encoding utf8 = Encoding.UTF8;

        readonly double localStation;
        readonly string code;

        /// <summary>
        /// The chainage based on the local grid.
        /// </summary>
        public double LocalStation { get { return localStation; } }

        /// <summary>
        /// The report code.
        /// </summary>
        public string Code { get { return code; } }

        /// <summary>
        /// Initializes a new instance of the <see cref="TrackPointAnnotation"/> class.
        /// </summary>
        /// <param name="localStation">The chainage based on the local grid.</param>
        /// <param name="code">The report code.</param>
        public TrackPointAnnotation(double localStation, string code)
            : this(TrackAnnotationType.TrackPoint, localStation, code)
        {
        }

        /// <summary>
        /// Keeps the type read from the stream instead of forcing TrackPoint.
        /// </summary>
        private TrackPointAnnotation(TrackAnnotationType type, double localStation, string code)
            : base(type)
        {
            // Deserialized data passes through here too, so a stored NaN or infinity throws
            // ArgumentOutOfRangeException, not SerializationException.
            if (double.IsNaN(localStation) || double.IsInfinity(localStation))
                throw new ArgumentOutOfRangeException("localStation");
            // Empty or whitespace codes are also rejected with ArgumentNullException.
            if (string.IsNullOrWhiteSpace(code)) throw new ArgumentNullException("code");
            this.localStation = localStation;
            this.code = code;
        }

        internal static int ReadFrom(byte[] buffer, int offset, TrackAnnotationType type, int typeDataSize, out TrackAnnotation annotation)
        {
            double localStation;
            offset = ByteConverter.Read(buffer, offset, out localStation);
            // The code has no length prefix. Its length is whatever remains of typeDataSize after
            // the 8-byte double. Example: typeDataSize 13 gives a 5-byte code.
            var encodingSize = typeDataSize - sizeof(double);
            if (encodingSize < 0 || encodingSize > buffer.Length - offset) throw new SerializationException();
            var code = utf8.GetString(buffer, offset, encodingSize);
            offset += encodingSize;
            annotation = new TrackPointAnnotation(type, localStation, code);
            return offset;
        }

        protected override int WriteCustomData(byte[] buffer, int offset)
        {
            offset = ByteConverter.Write(buffer, offset, LocalStation);
            // Without a length prefix, GetSizeInBytesOfCustomData must count exactly these bytes.
            offset = offset + utf8.GetBytes(Code, 0, Code.Length, buffer, offset);
            return offset;
        }

        protected override int GetSizeInBytesOfCustomData()
        {
            return sizeof(double) + utf8.GetByteCount(Code);
        }

        protected internal override TrackAnnotation Copy()
        {
            return new TrackPointAnnotation(Type, LocalStation, Code);
        }

        /// <summary>
        /// Compares this instance with another for equality.
        /// </summary>
        /// <param name="other">The other instance to compare.</param>
        /// <returns>True, if the two instances are equal.</returns>
        public override bool Equals(TrackAnnotation other)
        {
            if (other == null) return false;
            if (other.Type != Type) return false;

            var o = other as TrackPointAnnotation;
            if (o == null) return false;
            // The station comparison is exact, with no tolerance. The code comparison is ordinal.
            if (LocalStation.Equals(o.LocalStation))
                return Code.Equals(o.Code);
            return false;
        }

        public override string ToString()
        {
            // The invariant culture keeps '.' as the decimal separator whatever the current
            // culture.
            return string.Format(CultureInfo.InvariantCulture, "LocalStation: {0} Code: \"{1}\"", LocalStation, Code);
        }        
    }
}
