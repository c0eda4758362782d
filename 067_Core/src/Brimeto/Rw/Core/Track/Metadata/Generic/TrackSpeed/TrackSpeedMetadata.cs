/*
 * Stores a speed profile along a track as breakpoints of station and speed, kept sorted by
 * station, and looks up the speed that applies at a track position. The payload after the generic
 * header is a bool telling which station to use, an item count, then a station and a speed double
 * per item. ReadPayload and WriteCustomData share this layout, and GetSizeInBytesFor predicts its
 * length.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Brimeto.Rw.Core.Serialization;

namespace Brimeto.Rw.Core.Track.Metadata.Generic.TrackSpeed;

public sealed class TrackSpeedMetadata : GenericMetadata
{
    private readonly bool _stationRefersToChainageLine;
    private readonly TrackSpeedMetadataItem[] _items;

    /// <summary>
    /// The base constructor runs before the checks below, which is why GetSizeInBytesFor tolerates
    /// null items. An empty list is rejected the same way as null. Items are sorted by station into
    /// a new array, so callers may pass them in any order.
    /// </summary>
    public TrackSpeedMetadata(IList<TrackSpeedMetadataItem> items, bool stationRefersToChainageLine)
        : base(GetSizeInBytesFor(items), GenericMetadataType.TrackSpeed, 1)
    {
        if (items == null || items.Count == 0)
        {
            throw new ArgumentNullException(nameof(items));
        }

        if (items.Any(x => x.IsUndefined))
        {
            throw new ArgumentException("No element may be undefined.");
        }

        // Stations are compared with exact double equality, so values that differ only in the last
        // digits count as distinct.
        if (items.Select(x => x.Station).Distinct().Count() != items.Count)
        {
            throw new ArgumentException("No two elements may have the same station.");
        }

        _stationRefersToChainageLine = stationRefersToChainageLine;
        _items = items.OrderBy(x => x.Station).ToArray();
    }

    public bool StationRefersToChainageLine => _stationRefersToChainageLine;

    public TrackSpeedMetadataItem[] Items => _items;

    /// <summary>
    /// Each item's speed holds from its station up to, but not including, the next item's station.
    /// Example with items (0, 80), (100, 120), (250, 60): x = 150 falls in [100, 250) and yields
    /// 120. x = 250, any x past it, or x below 0 yields false with speed 0. A profile with a single
    /// item never matches, because the loop needs a pair.
    /// </summary>
    public bool TryGetSpeed(ITrackInfo ti, out double speed)
    {
        if (ti == null)
        {
            speed = double.NaN;
            return false;
        }

        var refersToChainage = StationRefersToChainageLine;
        var x = refersToChainage ? ti.InternalStation : ti.LocalStation;
        var count = Items.Length;
        for (var i = 1; i < count; i++)
        {
            var previousValue = Items[i - 1];
            var currentValue = Items[i];
            if (previousValue.Station <= x && x < currentValue.Station)
            {
                speed = previousValue.Speed;
                return true;
            }
        }

        speed = 0;
        return false;
    }

    /// <inheritdoc />
    public override string ToString()
    {
        return string.Format(
            NumberFormatInfo.InvariantInfo,
            "Track Speed Metadata ({0} items, station refers to {1})",
            Items.Length,
            StationRefersToChainageLine ? "Chainage" : "Internal");
    }

    /// <inheritdoc />
    internal override bool IsTransformable => false;

    public override bool Equals(GenericMetadata other)
    {
        if (other is not TrackSpeedMetadata that)
        {
            return false;
        }

        // Items are stored sorted, so instances built from the same items in a different input
        // order compare equal item by item.
        if (that.StationRefersToChainageLine != StationRefersToChainageLine || that.Items.Length != this.Items.Length)
        {
            return false;
        }

        var count = Items.Length;
        for (var i = 0; i < count; i++)
        {
            if (!that.Items[i].Equals(this.Items[i]))
            {
                return false;
            }
        }

        return true;
    }

    /// <inheritdoc />
    internal override void ApplyTransform(Func<double, double> translation)
    {
        throw new NotSupportedException();
    }

    /// <inheritdoc />
    internal override GenericMetadata Duplicate()
    {
        // The constructor copies the items into a new sorted array, so the duplicate does not
        // share Items with this instance.
        return new TrackSpeedMetadata(Items, StationRefersToChainageLine);
    }

    /// <inheritdoc />
    protected override int WriteCustomData(byte[] buffer, int offset)
    {
        offset = ByteConverter.Write(buffer, offset, StationRefersToChainageLine);
        offset = ByteConverter.Write(buffer, offset, Items.Length);
        var items = Items;
        var count = items.Length;
        for (var i = 0; i < count; ++i)
        {
            var item = items[i];
            offset = ByteConverter.Write(buffer, offset, item.Station);
            offset = ByteConverter.Write(buffer, offset, item.Speed);
        }

        return offset;
    }

    /// <summary>
    /// Reads the <see cref="TrackSpeedMetadata"/> from the given <paramref name="buffer"/>.
    /// </summary>
    /// <param name="version">The version of this <see cref="GenericMetadata"/>.</param>
    /// <param name="buffer">The buffer to read from.</param>
    /// <param name="offset">The offset indicating where to start reading in the given <paramref name="buffer"/>.</param>
    /// <param name="metadata">When this method returns, contains the <see cref="TrackSpeedMetadata"/> that was read.</param>
    /// <returns>The offset indicating where the next data must be read from.</returns>
    internal static int ReadPayload(int version, byte[] buffer, int offset, out GenericMetadata metadata)
    {
        if (version != 1)
        {
            throw new NotSupportedException();
        }

        offset = ByteConverter.Read(buffer, offset, out bool stationRefersToChainage);
        offset = ByteConverter.Read(buffer, offset, out int count);
        // Each item needs two doubles, so a count larger than the remaining bytes divided by 16
        // cannot be valid and is rejected before allocating. Example: 40 bytes left allows at most
        // 2 items. Exceptions from here, from the version check, or from the constructor (zero
        // items, duplicate or undefined stations) are caught by GenericMetadata.Deserialize, which
        // then keeps the payload as raw bytes.
        if (count < 0 || count > (buffer.Length - offset) / (2 * sizeof(double)))
        {
            throw new InvalidDataException();
        }

        var items = new TrackSpeedMetadataItem[count];
        for (var i = 0; i < count; ++i)
        {
            offset = ByteConverter.Read(buffer, offset, out double x);
            offset = ByteConverter.Read(buffer, offset, out double y);
            items[i] = new TrackSpeedMetadataItem(x, y);
        }

        metadata = new TrackSpeedMetadata(items, stationRefersToChainage);
        return offset;
    }

    /// <summary>
    /// Example: 3 items give 12 + 1 + 4 + 3 * 16 = 65 bytes.
    /// </summary>
    private static int GetSizeInBytesFor(IList<TrackSpeedMetadataItem> items)
    {
        // Size of <stationRefersToChainageLine> + <count>  + <x> + <y>.
        return HeaderSize + sizeof(bool) + sizeof(int) + (items?.Count ?? 0) * 2 * 8;
    }
}
