/*
 * Defines the common shape of generic track metadata records. Each record is stored as a 12-byte
 * header (type, type version, total size) followed by a payload that the concrete subtype writes
 * and reads. Serialize writes the header and passes the rest of a buffer of exactly SizeInBytes to
 * WriteCustomData. Deserialize reads the header and dispatches on the type to the matching payload
 * reader. When the type is unknown or its reader throws, it keeps the payload as raw bytes, then
 * checks that exactly the declared size was consumed.
 */
using System;
using System.Globalization;
using System.IO;
using Brimeto.Rw.Core.Serialization;

namespace Brimeto.Rw.Core.Track.Metadata.Generic;

public abstract class GenericMetadata : IEquatable<GenericMetadata>
{
    /// <summary>
    /// Bytes taken by the three int header fields that Serialize writes before the payload;
    /// subtypes add this to their payload size.
    /// </summary>
    protected internal const int HeaderSize = 12;
    /// <summary>
    /// Total record length including the header; it is written into the header and sets the length
    /// of the array Serialize returns.
    /// </summary>
    private readonly int _sizeInBytes;
    private readonly GenericMetadataType _type;
    private readonly int _typeVersion;

    protected GenericMetadata(int sizeInBytes, GenericMetadataType type, int typeVersion)
    {
        _sizeInBytes = sizeInBytes;
        _type = type;
        _typeVersion = typeVersion;
    }

    internal int SizeInBytes => _sizeInBytes;

    internal GenericMetadataType MetadataType => _type;

    internal int TypeVersion => _typeVersion;

    internal byte[] Serialize()
    {
        // The array length comes from SizeInBytes, so the size a subclass passes to the base
        // constructor must cover the header plus everything WriteCustomData writes.
        var data = new byte[SizeInBytes];
        var offset = 0;
        offset = ByteConverter.Write(data, offset, (int)MetadataType);
        offset = ByteConverter.Write(data, offset, TypeVersion);
        offset = ByteConverter.Write(data, offset, SizeInBytes);
        WriteCustomData(data, offset);
        return data;
    }

    /// <summary>
    /// The subclasses shown here report false and throw NotSupportedException from ApplyTransform.
    /// </summary>
    internal abstract bool IsTransformable { get; }

    public override string ToString()
    {
        return string.Format(
            NumberFormatInfo.InvariantInfo,
            nameof(GenericMetadata) + "(type = {0}, version = {1})",
            MetadataType,
            TypeVersion);
    }

    public abstract bool Equals(GenericMetadata other);

    internal abstract void ApplyTransform(Func<double, double> translation);

    internal abstract GenericMetadata Duplicate();

    /// <summary>
    /// Writes the payload starting at offset, which is just past the header, and returns the offset
    /// after the last byte written.
    /// </summary>
    protected abstract int WriteCustomData(byte[] buffer, int offset);

    /// <summary>
    /// Reads the <see cref="GenericMetadata"/> from the given <paramref name="buffer"/>.
    /// </summary>
    /// <param name="buffer">The buffer to read from.</param>
    /// <param name="offset">The offset indicating where to start reading in the given <paramref name="buffer"/>.</param>
    /// <param name="instance">When this method returns, contains an instance of the <see cref="GenericMetadata"/> object that has been read from the buffer, if the method succeeds; otherwise null.</param>
    /// <returns>The offset indicating where the next data must be read from.</returns>
    internal static int Deserialize(byte[] buffer, int offset, out GenericMetadata instance)
    {
        var start = offset;
        offset = ByteConverter.Read(buffer, offset, out int typeInt);
        offset = ByteConverter.Read(buffer, offset, out int typeVersion);
        offset = ByteConverter.Read(buffer, offset, out int size);
        var type = (GenericMetadataType)typeInt;
        // If a typed reader throws, the switch never assigns offset, so the raw fallback in the
        // catch starts again right after the header and keeps the unreadable payload as bytes.
        try
        {
            offset = type switch
            {
                GenericMetadataType.TrackHeightOffsetMetadata =>
                    HeightOffset.TrackHeightOffsetMetadata.ReadPayload(typeVersion, buffer, offset, out instance),
                GenericMetadataType.AlignmentFilesMetadata =>
                    AlignmentFiles.AlignmentFilesMetadata.ReadFrom(typeVersion, buffer, offset, out instance),
                GenericMetadataType.TrackSpeed =>
                    TrackSpeed.TrackSpeedMetadata.ReadPayload(typeVersion, buffer, offset, out instance),
                GenericMetadataType.ParallelOffsetTrack =>
                    ParallelOffset.ParallelOffsetTrackMetadata.ReadPayload(typeVersion, buffer, offset, out instance),
                GenericMetadataType.Annotations =>
                    Annotations.TrackAnnotationMetadata.ReadFrom(typeVersion, buffer, offset, out instance),
                GenericMetadataType.BSplineTrackExtensionDataV1 =>
                    BSplineExtensionReader.ReadPayload(typeVersion, buffer, offset, out instance),
                _ => RawGenericMetadata.ReadRaw(size, type, typeVersion, buffer, offset, out instance),
            };
        }
        catch
        {
            offset = RawGenericMetadata.ReadRaw(size, type, typeVersion, buffer, offset, out instance);
        }

        // Example: a record starting at 100 that declares size 65 must leave offset at 165; any
        // other value means the payload reader and the header disagree.
        if (offset != start + size)
        {
            throw new InvalidDataException(
                string.Format(
                    NumberFormatInfo.InvariantInfo,
                    LocalizedStrings.GetString(30905),
                    start,
                    size,
                    offset));
        }

        return offset;
    }
}
