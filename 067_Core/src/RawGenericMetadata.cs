/*
 * Keeps the payload of a generic metadata record as uninterpreted bytes, for types without a typed
 * reader or whose reader failed. This lets the record be written back with the same type, version
 * and bytes.
 */
using System;
using System.IO;
using Brimeto.Rw.Core.Track.Metadata.Generic;

internal sealed class RawGenericMetadata : GenericMetadata
{
    private readonly byte[] _data;

    public static int ReadRaw(int sizeInBytes, GenericMetadataType type, int typeVersion, byte[] buffer, int offset, out GenericMetadata instance)
    {
        int count = sizeInBytes - HeaderSize;
        // The payload length is the declared size minus the header. A size below 12, or a payload
        // running past the end of the buffer, is rejected. Example: size 12 gives an empty
        // payload.
        if (count < 0 || offset < 0 || count > buffer.Length - offset)
        {
            throw new InvalidDataException();
        }

        var data = new byte[count];
        Array.Copy(buffer, offset, data, 0, count);
        offset += count;
        instance = new RawGenericMetadata(sizeInBytes, type, typeVersion, data);
        return offset;
    }

    internal RawGenericMetadata(int sizeInBytes, GenericMetadataType type, int typeVersion, byte[] data)
        : base(sizeInBytes, type, typeVersion)
    {
        if (data.Length != sizeInBytes - HeaderSize)
        {
            throw new ArgumentException();
        }

        _data = data;
    }

    public override bool Equals(GenericMetadata other)
    {
        if (other is not RawGenericMetadata umd)
        {
            return false;
        }

        if (MetadataType != umd.MetadataType)
        {
            return false;
        }

        if (TypeVersion != umd.TypeVersion)
        {
            return false;
        }

        // Matching sizes imply matching payload lengths, which keeps the byte loop within both
        // arrays.
        if (SizeInBytes != umd.SizeInBytes)
        {
            return false;
        }

        var length = _data.Length;
        for (var i = 0; i < length; i++)
        {
            if (_data[i] != umd._data[i])
            {
                return false;
            }
        }

        return true;
    }

    internal override bool IsTransformable => false;

    internal override void ApplyTransform(Func<double, double> translation)
    {
        throw new NotSupportedException();
    }

    internal override GenericMetadata Duplicate()
    {
        // The bytes are cloned so the copy and the original never share a buffer.
        var data = (byte[])_data.Clone();
        return new RawGenericMetadata(SizeInBytes, MetadataType, TypeVersion, data);
    }

    protected override int WriteCustomData(byte[] buffer, int offset)
    {
        var count = SizeInBytes - HeaderSize;
        Array.Copy(_data, 0, buffer, offset, count);
        return offset + count;
    }
}
