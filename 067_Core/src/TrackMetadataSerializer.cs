/*
 * Converts track metadata items to and from compact byte arrays. Each Serialize method allocates
 * an array sized exactly for one item. It writes a common header through
 * WriteMetadataSerializerTag (tag, schema version, item-type byte), then writes the item's fields
 * in a fixed order. ReadChainageItem and ReadIntervalItem read that header back and dispatch on
 * the type byte to the matching private Deserialize method. They return the index just past the
 * item, so a caller can read consecutive items from one buffer. Deserializers switch on the stored
 * schema version, so older layouts stay readable while serializers always write one fixed version
 * per item kind.
 */
using Brimeto.Rw.Core.Serialization;
using Brimeto.Rw.Core.Track.Metadata.ChainageData;
using Brimeto.Rw.Core.Track.Metadata.IntervalData;
using System;
using System.Text;

internal static class TrackMetadataSerializer
{
  /// <summary>
  /// Header tag shared by every item kind. Encoded as UTF-8 it is 5 bytes, which is the
  /// MetadataItemSerializerTag.Length term in every buffer size below.
  /// </summary>
  private static readonly byte[] MetadataItemSerializerTag = Encoding.UTF8.GetBytes("TMeta");

  /// <summary>
  /// Schema versions are written into the header and select the body layout on reading. Most items
  /// use version 0x01, but VerticalIntersectionPoint and VerticalTrackElement are written as 0x02
  /// because their 0x02 layouts add a field; their readers still accept 0x01.
  /// </summary>
  private const byte ChainageMetadataSchemaVersion = 0x01;
  private const byte VerticalIntersectionPointSchemaVersion = 0x02;
  /// <summary>
  /// Chainage type codes are only checked by ReadChainageItem, so the values here must stay fixed
  /// for data already written.
  /// </summary>
  private const byte TrackMainPointChainageMetadataItemType = 0x01;
  private const byte VerticalIntersectionPointChainageMetadataItemType = 0x02;

  private const byte IntervalMetadataSchemaVersion = 0x01;
  private const byte VerticalTrackElementSchemaVersion = 0x02;
  /// <summary>
  /// Interval type codes do not follow declaration order (vertical is 0x08, cant is 0x06). The
  /// stored byte is what counts, so changing any value here makes previously written items throw or
  /// be read as a different kind.
  /// </summary>
  private const byte HorizontalTrackElementIntervalMetadataItemType = 0x03;
  private const byte HorizontalDirectionChangeElementIntervalMetadataItemType = 0x04;
  private const byte VerticalTrackElementIntervalMetadataItemType = 0x08;
  private const byte CantTrackElementIntervalMetadataItemType = 0x06;
  private const byte GaugeExtensionElementIntervalMetadataItemType = 0x07;
  private const byte PrecamberElementIntervalMetadataItemType = 0x09;
  private const byte PantographHeightElementIntervalMetadataItemType = 0x0A;

  /// <summary>
  /// Reads one chainage item starting at index. ReadSerializerTag checks the tag, returns the
  /// position after it and outputs the schema version. The next byte is the type code. An unknown
  /// type throws NotSupportedException here, and an unknown version throws inside the Deserialize
  /// method.
  /// </summary>
  public static int ReadChainageItem(byte[] buffer, int index, out ChainageMetadataItemBase item)
  {
    index = ByteConverter.ReadSerializerTag(buffer, index, MetadataItemSerializerTag, out byte schemaVersion);

    byte type = buffer[index++];
    switch (type)
    {
      case TrackMainPointChainageMetadataItemType:
        item = DeserializeTrackMainPoint(buffer, ref index, schemaVersion);
        break;
      case VerticalIntersectionPointChainageMetadataItemType:
        item = DeserializeVerticalIntersectionPoint(buffer, ref index, schemaVersion);
        break;
      default:
        throw new NotSupportedException("Unknown type of a chainage metadata item to deserialize - type = " + type);
    }

    // The Deserialize methods advanced index by ref, so this is the offset of whatever follows the
    // item in the buffer.
    return index;
  }

  /// <summary>
  /// Same sequence as ReadChainageItem (header, type byte, version-specific body) but over the
  /// interval item kinds. It also returns the offset just past the item.
  /// </summary>
  public static int ReadIntervalItem(byte[] buffer, int index, out IntervalMetadataItemBase item)
  {
    index = ByteConverter.ReadSerializerTag(buffer, index, MetadataItemSerializerTag, out byte schemaVersion);

    byte type = buffer[index++];
    switch (type)
    {
      case HorizontalTrackElementIntervalMetadataItemType:
        item = DeserializeHorizontalTrackElement(buffer, ref index, schemaVersion);
        break;
      case HorizontalDirectionChangeElementIntervalMetadataItemType:
        item = DeserializeHorizontalDirectionChangeElement(buffer, ref index, schemaVersion);
        break;
      case CantTrackElementIntervalMetadataItemType:
        item = DeserializeCantTrackElement(buffer, ref index, schemaVersion);
        break;
      case GaugeExtensionElementIntervalMetadataItemType:
        item = DeserializeGaugeExtensionElement(buffer, ref index, schemaVersion);
        break;
      case VerticalTrackElementIntervalMetadataItemType:
        item = DeserializeVerticalTrackElement(buffer, ref index, schemaVersion);
        break;
      case PrecamberElementIntervalMetadataItemType:
        item = DeserializePrecamberElement(buffer, ref index, schemaVersion);
        break;
      case PantographHeightElementIntervalMetadataItemType:
        item = DeserializePantographHeightElement(buffer, ref index, schemaVersion);
        break;
      default:
        throw new NotSupportedException("Unknown type of an interval metadata item to deserialize - type = " + type);
    }

    return index;
  }

  internal static byte[] SerializeTrackMainPoint(TrackMainPoint trackMainPoint)
  {
    // Size is tag + 2 header bytes (version and type) + 1 class byte + 4-byte int type + 8-byte
    // double chainage. With the 5-byte tag that is 5 + 2 + 1 + 4 + 8 = 20 bytes, and the writes
    // below fill it exactly.
    byte[] bytes = new byte[MetadataItemSerializerTag.Length + 2 + 1 + 4 + 8];
    // Writes the header at offset 0 and returns the offset where the body starts.
    int index = WriteMetadataSerializerTag(bytes, ChainageMetadataSchemaVersion, TrackMainPointChainageMetadataItemType);

    bytes[index++] = (byte)trackMainPoint.Class; // Class
    index = ByteConverter.Write(bytes, index, (int)trackMainPoint.Type); // Type
    index = ByteConverter.Write(bytes, index, trackMainPoint.LocalChainage); // LocalChainage

    return bytes;
  }

  /// <summary>
  /// Reads the body in the order SerializeTrackMainPoint wrote it (class, type, chainage), then
  /// passes the values to the constructor in its own parameter order. The stored class and type
  /// numbers are cast to their enums without a range check.
  /// </summary>
  private static TrackMainPoint DeserializeTrackMainPoint(byte[] buffer, ref int index, byte schemaVersion)
  {
    switch (schemaVersion)
    {
      case 0x01:
        byte @class = buffer[index++];
        index = ByteConverter.Read(buffer, index, out int type);
        index = ByteConverter.Read(buffer, index, out double localChainage);

        return new TrackMainPoint(localChainage, (TrackMainPointClass)@class, (TrackMainPointType)type);

      default:
        throw new NotSupportedException("Unsupported TrackMainPoint item schema version while reading binary data - version = " + schemaVersion);
    }
  }

  internal static byte[] SerializeVerticalIntersection(VerticalIntersectionPoint verticalIntersectionPoint)
  {
    // Tag + 2 header bytes + three 8-byte doubles (chainage, radius, virtual elevation). It is
    // always written as version 0x02.
    byte[] bytes = new byte[MetadataItemSerializerTag.Length + 2 + 24];
    int index = WriteMetadataSerializerTag(bytes, VerticalIntersectionPointSchemaVersion, VerticalIntersectionPointChainageMetadataItemType);

    index = ByteConverter.Write(bytes, index, verticalIntersectionPoint.LocalChainage); // LocalChainage
    index = ByteConverter.Write(bytes, index, verticalIntersectionPoint.Radius); // Radius
    index = ByteConverter.Write(bytes, index, verticalIntersectionPoint.VirtualElevation); // VirtualElevation

    return bytes;
  }

  /// <summary>
  /// A version 0x01 body holds only chainage and radius, 16 bytes, so the elevation becomes NaN. A
  /// version 0x02 body adds the virtual elevation and consumes 24 bytes.
  /// </summary>
  private static VerticalIntersectionPoint DeserializeVerticalIntersectionPoint(byte[] buffer, ref int index, byte schemaVersion)
  {
    switch (schemaVersion)
    {
      case 0x01:
        index = ByteConverter.Read(buffer, index, out double localChainage);
        index = ByteConverter.Read(buffer, index, out double radius);

        return new VerticalIntersectionPoint(localChainage, radius, double.NaN);

      case 0x02:
        index = ByteConverter.Read(buffer, index, out localChainage);
        index = ByteConverter.Read(buffer, index, out radius);
        index = ByteConverter.Read(buffer, index, out double virtualElevation);

        return new VerticalIntersectionPoint(localChainage, radius, virtualElevation);

      default:
        throw new NotSupportedException("Unsupported VerticalIntersectionPoint item schema version while reading binary data - version = " + schemaVersion);
    }
  }

  public static byte[] SerializeVerticalTrackElement(VerticalTrackElement trackElement)
  {
    // Tag + 2 header bytes + six doubles (48) + one curve-type byte. With the 5-byte tag that is
    // 56 bytes.
    byte[] bytes = new byte[MetadataItemSerializerTag.Length + 2 + 48 + 1];
    int index = WriteMetadataSerializerTag(bytes, VerticalTrackElementSchemaVersion, VerticalTrackElementIntervalMetadataItemType);

    index = ByteConverter.Write(bytes, index, trackElement.LocalStartChainage); // LocalStartChainage
    index = ByteConverter.Write(bytes, index, trackElement.LocalEndChainage); // LocalEndChainage
    index = ByteConverter.Write(bytes, index, trackElement.StartVirtualElevation); // StartVirtualElevation
    index = ByteConverter.Write(bytes, index, trackElement.EndVirtualElevation); // EndVirtualElevation
    index = ByteConverter.Write(bytes, index, trackElement.StartRadius); // StartRadius
    index = ByteConverter.Write(bytes, index, trackElement.EndRadius); // EndRadius
    bytes[index++] = (byte)trackElement.VerticalCurveType; // VerticalCurveType

    return bytes;
  }

  /// <summary>
  /// Versions 0x01 and 0x02 share the six-double prefix. Only 0x02 stores the curve-type byte, so
  /// version 0x01 data defaults to Parabola and index advances 48 body bytes instead of 49.
  /// </summary>
  private static VerticalTrackElement DeserializeVerticalTrackElement(byte[] buffer, ref int index, byte schemaVersion)
  {
    switch (schemaVersion)
    {
      case 0x01:
      case 0x02:
        index = ByteConverter.Read(buffer, index, out double localStartChainage);
        index = ByteConverter.Read(buffer, index, out double localEndChainage);
        index = ByteConverter.Read(buffer, index, out double startElevation);
        index = ByteConverter.Read(buffer, index, out double endElevation);
        index = ByteConverter.Read(buffer, index, out double startRadius);
        index = ByteConverter.Read(buffer, index, out double endRadius);

        VerticalCurveType curveType = (schemaVersion == 0x01) ? VerticalCurveType.Parabola : (VerticalCurveType)buffer[index++];

        // The constructor groups chainage, elevation and radius per end. The byte stream instead
        // stores both chainages, then both elevations, then both radii, so the two orders must not
        // be confused.
        return new VerticalTrackElement(localStartChainage, startElevation, startRadius, localEndChainage, endElevation, endRadius, curveType);

      default:
        throw new NotSupportedException("Unsupported VerticalTrackElement item schema version while reading binary data - version = " + schemaVersion);
    }
  }

  internal static byte[] SerializeHorizontalTrackElement(HorizontalTrackElement trackElement)
  {
    // Tag + 2 header bytes + 4-byte int type + four doubles (start/end chainage, start/end
    // radius).
    byte[] bytes = new byte[MetadataItemSerializerTag.Length + 2 + 4 + 32];
    int index = WriteMetadataSerializerTag(bytes, IntervalMetadataSchemaVersion, HorizontalTrackElementIntervalMetadataItemType);

    index = ByteConverter.Write(bytes, index, (int)trackElement.Type); // Type
    index = ByteConverter.Write(bytes, index, trackElement.LocalStartChainage); // LocalStartChainage
    index = ByteConverter.Write(bytes, index, trackElement.LocalEndChainage); // LocalEndChainage
    index = ByteConverter.Write(bytes, index, trackElement.RadiusStart); // RadiusStart
    index = ByteConverter.Write(bytes, index, trackElement.RadiusEnd); // RadiusEnd

    return bytes;
  }

  /// <summary>
  /// The element type is read first, matching the write order, but is passed third to the
  /// constructor. The stored int is cast to the enum unchecked.
  /// </summary>
  private static HorizontalTrackElement DeserializeHorizontalTrackElement(byte[] buffer, ref int index, byte schemaVersion)
  {
    switch (schemaVersion)
    {
      case 0x01:
        index = ByteConverter.Read(buffer, index, out int type);
        index = ByteConverter.Read(buffer, index, out double localStartChainage);
        index = ByteConverter.Read(buffer, index, out double localEndChainage);
        index = ByteConverter.Read(buffer, index, out double radiusStart);
        index = ByteConverter.Read(buffer, index, out double radiusEnd);

        return new HorizontalTrackElement(localStartChainage, localEndChainage, (HorizontalTrackElementType)type, radiusStart, radiusEnd);

      default:
        throw new NotSupportedException("Unsupported HorizontalTrackElement item schema version while reading binary data - version = " + schemaVersion);
    }
  }

  internal static byte[] SerializeHorizontalDirectionChange(HorizontalDirectionChangeElement directionChangeElement)
  {
    // Only the start chainage and the direction change are stored (two doubles). Nothing is
    // written for an end chainage, and the reader builds the element from these two values alone.
    byte[] bytes = new byte[MetadataItemSerializerTag.Length + 2 + 16];
    int index = WriteMetadataSerializerTag(bytes, IntervalMetadataSchemaVersion, HorizontalDirectionChangeElementIntervalMetadataItemType);

    index = ByteConverter.Write(bytes, index, directionChangeElement.LocalStartChainage); // LocalStartChainage
    index = ByteConverter.Write(bytes, index, directionChangeElement.DirectionChange); // DirectionChange

    return bytes;
  }

  private static HorizontalDirectionChangeElement DeserializeHorizontalDirectionChangeElement(byte[] buffer, ref int index, byte schemaVersion)
  {
    switch (schemaVersion)
    {
      case 0x01:
        index = ByteConverter.Read(buffer, index, out double localStartChainage);
        index = ByteConverter.Read(buffer, index, out double directionChange);

        return new HorizontalDirectionChangeElement(localStartChainage, directionChange);

      default:
        throw new NotSupportedException("Unsupported HorizontalDirectionChangeElement item schema version while reading binary data - version = " + schemaVersion);
    }
  }

  internal static byte[] SerializeCantTrackElement(CantTrackElement cantTrackElement)
  {
    // Tag + 2 header bytes + 4-byte ramp type + six doubles. With the 5-byte tag, 5 + 2 + 4 + 48 =
    // 59 bytes. CantTrackElement.ToBytes produces its bytes through this method.
    byte[] bytes = new byte[MetadataItemSerializerTag.Length + 2 + 4 + 48];
    int index = WriteMetadataSerializerTag(bytes, IntervalMetadataSchemaVersion, CantTrackElementIntervalMetadataItemType);

    index = ByteConverter.Write(bytes, index, (int)cantTrackElement.RampType); // RampType
    index = ByteConverter.Write(bytes, index, cantTrackElement.LocalStartChainage); // LocalStartChainage
    index = ByteConverter.Write(bytes, index, cantTrackElement.LocalEndChainage); // LocalEndChainage
    // Cant values go out as start-left, start-right, end-left, end-right.
    // DeserializeCantTrackElement reads them back in the same order.
    index = ByteConverter.Write(bytes, index, cantTrackElement.StartCantLeft); // StartCantLeft
    index = ByteConverter.Write(bytes, index, cantTrackElement.StartCantRight); // StartCantRight
    index = ByteConverter.Write(bytes, index, cantTrackElement.EndCantLeft); // EndCantLeft
    index = ByteConverter.Write(bytes, index, cantTrackElement.EndCantRight); // EndCantRight

    return bytes;
  }

  /// <summary>
  /// The ramp type precedes the chainages in the stream but goes fifth to the constructor, between
  /// the start and end cant pairs. Since all the other fields are doubles, a mismatch in either
  /// order would silently swap values instead of failing.
  /// </summary>
  private static CantTrackElement DeserializeCantTrackElement(byte[] buffer, ref int index, byte schemaVersion)
  {
    switch (schemaVersion)
    {
      case 0x01:
        index = ByteConverter.Read(buffer, index, out int rampType);
        index = ByteConverter.Read(buffer, index, out double localStartChainage);
        index = ByteConverter.Read(buffer, index, out double localEndChainage);
        index = ByteConverter.Read(buffer, index, out double startCantLeft);
        index = ByteConverter.Read(buffer, index, out double startCantRight);
        index = ByteConverter.Read(buffer, index, out double endCantLeft);
        index = ByteConverter.Read(buffer, index, out double endCantRight);

        // The stored int is cast straight to CantTrackElementRampType, so any value read becomes
        // an enum value. That value then drives IsLeftSideCanted and IsRightSideCanted.
        return new CantTrackElement(localStartChainage, localEndChainage, startCantLeft, startCantRight, (CantTrackElementRampType)rampType, endCantLeft, endCantRight);

      default:
        throw new NotSupportedException("Unsupported CantTrackElement item schema version while reading binary data - version = " + schemaVersion);
    }
  }

  internal static byte[] SerializeGaugeExtension(GaugeExtensionElement gaugeExtensionElement)
  {
    // Tag + 2 header bytes + six doubles: the chainage range, then left and right extension at the
    // start, then at the end.
    byte[] bytes = new byte[MetadataItemSerializerTag.Length + 2 + 48];
    int index = WriteMetadataSerializerTag(bytes, IntervalMetadataSchemaVersion, GaugeExtensionElementIntervalMetadataItemType);

    index = ByteConverter.Write(bytes, index, gaugeExtensionElement.LocalStartChainage); // LocalStartChainage
    index = ByteConverter.Write(bytes, index, gaugeExtensionElement.LocalEndChainage); // LocalEndChainage
    index = ByteConverter.Write(bytes, index, gaugeExtensionElement.StartExtensionLeft); // StartExtensionLeft
    index = ByteConverter.Write(bytes, index, gaugeExtensionElement.StartExtensionRight); // StartExtensionRight
    index = ByteConverter.Write(bytes, index, gaugeExtensionElement.EndExtensionLeft); // EndExtensionLeft
    index = ByteConverter.Write(bytes, index, gaugeExtensionElement.EndExtensionRight); // EndExtensionRight

    return bytes;
  }

  /// <summary>
  /// Reads the six doubles in the order SerializeGaugeExtension wrote them and passes them to the
  /// constructor in that same order.
  /// </summary>
  private static GaugeExtensionElement DeserializeGaugeExtensionElement(byte[] buffer, ref int index, byte schemaVersion)
  {
    switch (schemaVersion)
    {
      case 0x01:
        index = ByteConverter.Read(buffer, index, out double localStartChainage);
        index = ByteConverter.Read(buffer, index, out double localEndChainage);
        index = ByteConverter.Read(buffer, index, out double startExtensionLeft);
        index = ByteConverter.Read(buffer, index, out double startExtensionRight);
        index = ByteConverter.Read(buffer, index, out double endExtensionLeft);
        index = ByteConverter.Read(buffer, index, out double endExtensionRight);

        return new GaugeExtensionElement(localStartChainage, localEndChainage, startExtensionLeft, startExtensionRight, endExtensionLeft, endExtensionRight);

      default:
        throw new NotSupportedException("Unsupported GaugeExtensionElement item schema version while reading binary data - version = " + schemaVersion);
    }
  }

  public static byte[] SerializePrecamber(PrecamberElement precamberElement)
  {
    // Tag + 2 header bytes + three doubles. The fields carry no trailing comments but follow the
    // start, end, mid-span order that DeserializePrecamberElement reads.
    byte[] bytes = new byte[MetadataItemSerializerTag.Length + 2 + 24];
    int index = WriteMetadataSerializerTag(bytes, IntervalMetadataSchemaVersion, PrecamberElementIntervalMetadataItemType);

    index = ByteConverter.Write(bytes, index, precamberElement.LocalStartChainage);
    index = ByteConverter.Write(bytes, index, precamberElement.LocalEndChainage);
    index = ByteConverter.Write(bytes, index, precamberElement.MidSpan);

    return bytes;
  }

  private static PrecamberElement DeserializePrecamberElement(byte[] buffer, ref int index, byte schemaVersion)
  {
    switch (schemaVersion)
    {
      case 0x01:
        index = ByteConverter.Read(buffer, index, out double localStartChainage);
        index = ByteConverter.Read(buffer, index, out double localEndChainage);
        index = ByteConverter.Read(buffer, index, out double midSpan);

        return new PrecamberElement(localStartChainage, localEndChainage, midSpan);

      default:
        throw new NotSupportedException("Unsupported PrecamberElement item schema version while reading binary data - version = " + schemaVersion);
    }
  }

  public static byte[] SerializePantographHeight(PantographHeightElement pantographHeightElement)
  {
    // Tag + 2 header bytes + four doubles: the chainage range, then start and end pantograph
    // height.
    byte[] bytes = new byte[MetadataItemSerializerTag.Length + 2 + 32];
    int index = WriteMetadataSerializerTag(bytes, IntervalMetadataSchemaVersion, PantographHeightElementIntervalMetadataItemType);

    index = ByteConverter.Write(bytes, index, pantographHeightElement.LocalStartChainage);
    index = ByteConverter.Write(bytes, index, pantographHeightElement.LocalEndChainage);
    index = ByteConverter.Write(bytes, index, pantographHeightElement.PantographStartHeight);
    index = ByteConverter.Write(bytes, index, pantographHeightElement.PantographEndHeight);

    return bytes;
  }

  /// <summary>
  /// Reads the four doubles in the order SerializePantographHeight wrote them. Any schema version
  /// other than 0x01 throws.
  /// </summary>
  private static PantographHeightElement DeserializePantographHeightElement(byte[] buffer, ref int index, byte schemaVersion)
  {
    switch (schemaVersion)
    {
      case 0x01:
        index = ByteConverter.Read(buffer, index, out double localStartChainage);
        index = ByteConverter.Read(buffer, index, out double localEndChainage);
        index = ByteConverter.Read(buffer, index, out double pantographStartHeight);
        index = ByteConverter.Read(buffer, index, out double pantographEndHeight);

        return new PantographHeightElement(localStartChainage, localEndChainage, pantographStartHeight, pantographEndHeight);

      default:
        throw new NotSupportedException("Unsupported PantographHeightElement item schema version while reading binary data - version = " + schemaVersion);
    }
  }

  /// <summary>
  /// Writes the shared header at the start of buffer and returns the body offset.
  /// WriteSerializerTag puts the tag and schema version first, and the type byte follows them. The
  /// extra 2 bytes in every buffer size cover this version and type pair.
  /// </summary>
  private static int WriteMetadataSerializerTag(byte[] buffer, byte schemaVersion, byte type)
  {
    int index = 0;
    index = ByteConverter.WriteSerializerTag(buffer, index, MetadataItemSerializerTag, schemaVersion);

    // The type byte must come right after the version, because both readers fetch it as the first
    // byte after ReadSerializerTag returns.
    buffer[index++] = type;
    return index;
  }
}
