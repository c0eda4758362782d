using System;
using System.Globalization;
using Brimeto.Rw.Core.Serialization;

namespace Brimeto.Rw.Core.Track.Metadata.Generic.HeightOffset;

/// <summary>
/// A constant height offset applied to a track.
/// </summary>
public sealed class TrackHeightOffsetMetadata : GenericMetadata
{
    /// <summary>
    /// The 8 is the one double that WriteCustomData writes. Change both together.
    /// </summary>
    public TrackHeightOffsetMetadata(double heightOffset)
        : base(HeaderSize + 8, GenericMetadataType.TrackHeightOffsetMetadata, 1)
    {
        HeightOffset = heightOffset;
    }

    public double HeightOffset { get; }

    /// <summary>
    /// Not transformable, and ApplyTransform always throws. Callers must check this flag before
    /// transforming.
    /// </summary>
    internal override bool IsTransformable => false;

    public override bool Equals(GenericMetadata other)
    {
        return other is TrackHeightOffsetMetadata that && that.HeightOffset.Equals(HeightOffset);
    }

    public override string ToString()
    {
        // Invariant formatting keeps the text the same under every culture.
        return string.Format(NumberFormatInfo.InvariantInfo, "Height offset {0}", HeightOffset);
    }

    internal override void ApplyTransform(Func<double, double> translation)
    {
        throw new NotSupportedException();
    }

    internal override GenericMetadata Duplicate()
    {
        return new TrackHeightOffsetMetadata(HeightOffset);
    }

    protected override int WriteCustomData(byte[] buffer, int offset)
    {
        return ByteConverter.Write(buffer, offset, HeightOffset);
    }

    /// <summary>
    /// Reads the payload written by WriteCustomData.
    /// </summary>
    internal static int ReadPayload(int version, byte[] buffer, int offset, out GenericMetadata instance)
    {
        // Only payload version 1 can be read. Any other version throws.
        if (version != 1)
        {
            throw new NotSupportedException();
        }

        offset = ByteConverter.Read(buffer, offset, out double heightOffset);
        instance = new TrackHeightOffsetMetadata(heightOffset);
        return offset;
    }
}
