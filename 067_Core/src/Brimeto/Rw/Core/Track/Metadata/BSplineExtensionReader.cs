using System;
using System.Linq;
using Brimeto.Rw.Core.Serialization;
using Brimeto.Rw.Core.Track.Metadata.Generic;

namespace Brimeto.Rw.Core.Track.Metadata;

/// <summary>
/// Extra values stored with a track's spline, one for each entry of its knot table (such as the
/// internal stations of the chainage line).
/// </summary>
public sealed class BSplineExtensionReader : GenericMetadata
{
    public BSplineExtensionReader(double[] informationVector)
        : base(HeaderSize + 4 + (8 * informationVector.Length), GenericMetadataType.BSplineTrackExtensionDataV1, 1)
    {
        InformationVector = informationVector;
    }

    public double[] InformationVector { get; }

    internal override bool IsTransformable => false;

    public override bool Equals(GenericMetadata other)
    {
        return other is BSplineExtensionReader that && that.InformationVector.SequenceEqual(InformationVector);
    }

    internal override void ApplyTransform(Func<double, double> translation)
    {
        throw new NotSupportedException();
    }

    internal override GenericMetadata Duplicate()
    {
        return new BSplineExtensionReader((double[])InformationVector.Clone());
    }

    protected override int WriteCustomData(byte[] buffer, int offset)
    {
        return ByteConverter.Write(buffer, offset, InformationVector);
    }

    /// <summary>
    /// Reads the payload written by WriteCustomData.
    /// </summary>
    internal static int ReadPayload(int version, byte[] buffer, int offset, out GenericMetadata instance)
    {
        if (version != 1)
        {
            throw new NotSupportedException();
        }

        offset = ByteConverter.Read(buffer, offset, out double[] values);
        instance = new BSplineExtensionReader(values);
        return offset;
    }
}
