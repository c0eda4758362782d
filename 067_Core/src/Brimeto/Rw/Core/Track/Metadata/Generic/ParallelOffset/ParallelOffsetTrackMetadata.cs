using System;
using System.Globalization;
using Brimeto.Rw.Core.Serialization;

namespace Brimeto.Rw.Core.Track.Metadata.Generic.ParallelOffset;

/// <summary>
/// Records that a track was made as a parallel offset of another: by how much, and along which
/// axes.
/// </summary>
public sealed class ParallelOffsetTrackMetadata : GenericMetadata
{
    /// <summary>
    /// Two doubles plus two bools, 18 bytes. The bools are counted as one byte each. This must
    /// match what WriteCustomData writes.
    /// </summary>
    private const int PayloadSize = 8 + 8 + 1 + 1;

    public ParallelOffsetTrackMetadata(double lateral, double height, bool perpendicularToCant, bool perpendicularToGradient)
        : base(HeaderSize + PayloadSize, GenericMetadataType.ParallelOffsetTrack, 1)
    {
        Lateral = lateral;
        Height = height;
        PerpendicularToCant = perpendicularToCant;
        PerpendicularToGradient = perpendicularToGradient;
    }

    public double Lateral { get; }

    public double Height { get; }

    public bool PerpendicularToCant { get; }

    public bool PerpendicularToGradient { get; }

    /// <summary>
    /// Not transformable, and ApplyTransform always throws. Check this flag first.
    /// </summary>
    internal override bool IsTransformable => false;

    public override bool Equals(GenericMetadata other)
    {
        // double.Equals treats NaN as equal to NaN, so two offsets that are both NaN compare
        // equal.
        return other is ParallelOffsetTrackMetadata that
            && that.Lateral.Equals(Lateral)
            && that.Height.Equals(Height)
            && that.PerpendicularToCant == PerpendicularToCant
            && that.PerpendicularToGradient == PerpendicularToGradient;
    }

    public override string ToString()
    {
        // The two perpendicular flags are not shown, so objects that differ only in them print the
        // same.
        return string.Format(NumberFormatInfo.InvariantInfo, "Parallel offset (lateral = {0}, height = {1})", Lateral, Height);
    }

    internal override void ApplyTransform(Func<double, double> translation)
    {
        throw new NotSupportedException();
    }

    internal override GenericMetadata Duplicate()
    {
        return new ParallelOffsetTrackMetadata(Lateral, Height, PerpendicularToCant, PerpendicularToGradient);
    }

    protected override int WriteCustomData(byte[] buffer, int offset)
    {
        // The order Lateral, Height, PerpendicularToCant, PerpendicularToGradient must match
        // ReadPayload. Reordering either side breaks the round trip.
        offset = ByteConverter.Write(buffer, offset, Lateral);
        offset = ByteConverter.Write(buffer, offset, Height);
        offset = ByteConverter.Write(buffer, offset, PerpendicularToCant);
        offset = ByteConverter.Write(buffer, offset, PerpendicularToGradient);
        return offset;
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

        offset = ByteConverter.Read(buffer, offset, out double lateral);
        offset = ByteConverter.Read(buffer, offset, out double height);
        offset = ByteConverter.Read(buffer, offset, out bool perpendicularToCant);
        offset = ByteConverter.Read(buffer, offset, out bool perpendicularToGradient);
        instance = new ParallelOffsetTrackMetadata(lateral, height, perpendicularToCant, perpendicularToGradient);
        return offset;
    }
}
