/*
 * Keeps an annotation's custom data as an opaque byte block, so it can be sized, written back,
 * copied and compared without interpreting it.
 */
using System;
using System.Linq;
using Brimeto.Rw.Core.Serialization;
using Brimeto.Rw.Core.Track.Metadata.Generic.Annotations;

internal sealed class RawTrackAnnotation : TrackAnnotation
{
    readonly byte[] content;

    public RawTrackAnnotation(TrackAnnotationType type, byte[] content) : base(type)
    {
        this.content = content;
    }

    protected override int WriteCustomData(byte[] buffer, int offset)
    {
        int count = content.Length;

        Array.Copy(content, 0, buffer, offset, count);

        return offset + count;
    }

    protected override int GetSizeInBytesOfCustomData()
    {
        return content.Length;
    }

    protected internal override TrackAnnotation Copy()
    {
        // The copy gets its own array, so the two instances never share bytes.
        byte[] content = (byte[])this.content.Clone();
        return new RawTrackAnnotation(Type, content);
    }

    public override bool Equals(TrackAnnotation other)
    {
        var o = other as RawTrackAnnotation;
        // Only the bytes are compared; the annotation Type is not checked.
        return o == null ? false : content.SequenceEqual(o.content);
    }
}
