/*
 * Converts a latitude, longitude and height to and from a 20-byte big-endian config message. The
 * latitude and longitude are 64-bit raw values at offsets 0 and 8, and the height is a 32-bit raw
 * value at offset 16. The values are mapped through Lci100N.FromRaw and Lci100N.ToRaw. GetBytes
 * adds only the 4-byte part id, giving 24 bytes.
 */
using System;
using Brimeto.Rw.Core.Serialization ;

namespace Brimeto.Rw.Core.IMU.BinaryHeaders
{
  public class ImuBinaryConfigMsgHeader : ImuBinaryHeaderBase
  {
    public const int Size = 20 ;

    private readonly GeoLocation location ;
    private readonly double      height ;

    public ImuBinaryConfigMsgHeader ( byte [] buf ) : base ( Size , ImuBinaryHeaderPartId.ConfigMsg , buf , false )
    {
      if (buf == null)
        throw new ArgumentNullException () ;
      if (buf.Length != Size)
        throw new ArgumentException ( "Message parameters must be 20 bytes. Current length:" + buf.Length ) ;

      Array.Copy ( buf , Buffer , Size ) ;
      // The offsets 0, 8 and 16 must match the ones the encoding constructor writes.
      long alignedLatitude  = BigEndian.Int64 ( buf , 0 ) ;
      long alignedLongitude = BigEndian.Int64 ( buf , 8 ) ;
      int  alignedZ         = BigEndian.Int32 ( buf , 16 ) ;

      double latitude  = Lci100N.FromRaw.Wgs84AngleRad ( alignedLatitude ) ;
      double longitude = Lci100N.FromRaw.Wgs84AngleRad ( alignedLongitude ) ;

      location = new GeoLocation ( latitude , longitude ) ;

      height = Lci100N.FromRaw.HeightMeter ( alignedZ ) ;
    }

    public ImuBinaryConfigMsgHeader ( double latitude , double longitude , double height ) : base ( Size , ImuBinaryHeaderPartId.ConfigMsg , new byte [Size] , false )
    {
      BigEndian.WriteInt64 ( Buffer , 0 , Lci100N.ToRaw.AlignmentWgs84 ( latitude ) ) ;
      BigEndian.WriteInt64 ( Buffer , 8 , Lci100N.ToRaw.AlignmentWgs84 ( longitude ) ) ;
      BigEndian.WriteInt32 ( Buffer , 16 , Lci100N.ToRaw.AlignmentHeight ( height ) ) ;

      // Location and Height keep the doubles passed in rather than values decoded back from the
      // buffer. They match a later parse of these bytes only if the raw conversion round-trips
      // exactly.
      location = new GeoLocation ( latitude , longitude ) ;
      this.height = height ;
    }

    public GeoLocation Location => location ;

    public double Height => height ;
  }
}
