using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Rw.Core.Serialization;
using Brimeto.Rw.Core.Track.Metadata.ChainageData;
using Brimeto.Rw.Core.Track.Metadata.Generic;
using Brimeto.Rw.Core.Track.Metadata.IntervalData;

namespace Brimeto.Rw.Core.Track.Metadata
{
  /// <summary>
  /// What a track carries besides its geometry: items at a chainage (main points, vertical
  /// intersections), items over an interval (design elements, cant, gauge extensions) and generic
  /// blocks.
  /// </summary>
  public sealed class TrackMetadata
  {
    private readonly ChainageMetadataItemBase[] chainageItems;
    private readonly IntervalMetadataItemBase[] intervalItems;
    private readonly List<GenericMetadata> genericItems;

    public TrackMetadata(IEnumerable<ChainageMetadataItemBase> chainageItems, IEnumerable<IntervalMetadataItemBase> intervalItems, IEnumerable<GenericMetadata> genericItems)
    {
      this.chainageItems = chainageItems.ToArray();
      this.intervalItems = intervalItems.ToArray();
      this.genericItems = genericItems.ToList();
    }

    /// <summary>
    /// A new instance without items each time, so storing into it changes no other track.
    /// </summary>
    public static TrackMetadata Empty => new TrackMetadata(Array.Empty<ChainageMetadataItemBase>(), Array.Empty<IntervalMetadataItemBase>(), Array.Empty<GenericMetadata>());

    public IEnumerable<ChainageMetadataItemBase> ChainageItems => this.chainageItems;

    public IEnumerable<IntervalMetadataItemBase> IntervalItems => this.intervalItems;

    public IEnumerable<GenericMetadata> GenericItems => this.genericItems;

    public bool HasContent => this.chainageItems.Length > 0 || this.intervalItems.Length > 0 || this.genericItems.Count > 0;

    /// <summary>
    /// Keeps the internal stations of the chainage line with the track, replacing earlier ones.
    /// </summary>
    public void StoreInternalStations(double[] internalStations)
    {
      this.genericItems.RemoveAll(x => x is BSplineExtensionReader);
      this.genericItems.Add(new BSplineExtensionReader((double[])internalStations.Clone()));
    }

    /// <summary>
    /// Mirrors all stations of the items within [localBeginStation, localEndStation], for a track
    /// whose direction was turned round.
    /// </summary>
    public void SwitchDirectionInfo(double localBeginStation, double localEndStation)
    {
      Func<double, double> mirror = x => localBeginStation + localEndStation - x;
      foreach (ChainageMetadataItemBase item in this.chainageItems)
      {
        item.ShiftChainage(mirror);
      }
      foreach (IntervalMetadataItemBase item in this.intervalItems)
      {
        item.TransformChainages(mirror);
      }
      foreach (GenericMetadata item in this.genericItems)
      {
        if (item.IsTransformable)
        {
          item.ApplyTransform(mirror);
        }
      }
    }

    /// <summary>
    /// The counts and items of the three groups; the generic group from version 3 on.
    /// </summary>
    public static byte[] GetBytes(TrackMetadata metadata, byte version)
    {
      var parts = new List<byte[]>();
      parts.Add(BitConverter.GetBytes(metadata.chainageItems.Length));
      parts.AddRange(metadata.chainageItems.Select(x => x.ToBytes()));
      parts.Add(BitConverter.GetBytes(metadata.intervalItems.Length));
      parts.AddRange(metadata.intervalItems.Select(x => x.ToBytes()));
      if (version >= 3)
      {
        parts.Add(BitConverter.GetBytes(metadata.genericItems.Count));
        parts.AddRange(metadata.genericItems.Select(x => x.Serialize()));
      }
      var buffer = new byte[parts.Sum(p => p.Length)];
      int offset = 0;
      foreach (byte[] part in parts)
      {
        offset = ByteConverter.Write(buffer, offset, part);
      }
      return buffer;
    }

    public static int FromBytes(byte[] buffer, int offset, byte version, out TrackMetadata metadata)
    {
      offset = ByteConverter.Read(buffer, offset, out int chainageCount);
      var chainage = new ChainageMetadataItemBase[chainageCount];
      for (int i = 0; i < chainageCount; i++)
      {
        offset = TrackMetadataSerializer.ReadChainageItem(buffer, offset, out chainage[i]);
      }
      offset = ByteConverter.Read(buffer, offset, out int intervalCount);
      var interval = new IntervalMetadataItemBase[intervalCount];
      for (int i = 0; i < intervalCount; i++)
      {
        offset = TrackMetadataSerializer.ReadIntervalItem(buffer, offset, out interval[i]);
      }
      var generic = new List<GenericMetadata>();
      if (version >= 3)
      {
        offset = ByteConverter.Read(buffer, offset, out int genericCount);
        for (int i = 0; i < genericCount; i++)
        {
          offset = GenericMetadata.Deserialize(buffer, offset, out GenericMetadata item);
          generic.Add(item);
        }
      }
      metadata = new TrackMetadata(chainage, interval, generic);
      return offset;
    }
  }
}
