/*
 * Maps one leveling record to and from a fixed 232-byte big-endian payload. Bytes 0 to 15 hold
 * four 32-bit integers: the odometer raw value, the first and last timestamps in ms, and the data
 * count. From byte 16 come 27 doubles in nine triples: acceleration X/Y/Z, roll/pitch/yaw and gyro
 * X/Y/Z, then the delta of each, then the std of each. The byte constructor decodes into a new
 * LevelingData, and the other constructor encodes a given LevelingData into Buffer.
 * ImuBinaryCalibrationHpHeader embeds this payload, minus the part id, in each of its side slots.
 */
using System;
using Brimeto.Rw.Core.IMU.Models.Measurements;
using Brimeto.Rw.Core.Serialization ;

namespace Brimeto.Rw.Core.IMU.BinaryHeaders
{
  public class ImuBinaryLevelingHeader : ImuBinaryHeaderBase
  {
    /// <summary>
    /// 16 bytes of integers plus 27 doubles of 8 bytes each gives 16 + 216 = 232.
    /// </summary>
    public const int Size = 232 ;

    public ImuBinaryLevelingHeader ( byte [] buf )
      : base ( Size , ImuBinaryHeaderPartId.LevelingData , buf , false )
    {
      if (buf == null)
        throw new ArgumentNullException () ;

      if (buf.Length != Size)
        throw new ArgumentException ( $"Parameter must contain {Size} byte(s); contains {buf.Length}" ) ;

      // The integer fields sit at 0, 4, 8 and 12. The encoder must write them at the same offsets.
      int odometerRaw = BigEndian.Int32 ( buf , 0 ) ;

      int firstTimestampMs = BigEndian.Int32 ( buf , 4 ) ;
      int lastTimestampMs  = BigEndian.Int32 ( buf , 8 ) ;
      int dataCount        = BigEndian.Int32 ( buf , 12 ) ;

      // The base block of nine doubles runs from 16 to 87 in steps of 8, in the order accel,
      // orientation, gyro.
      double accelX = BigEndian.Double64 ( buf , 16 ) ;
      double accelY = BigEndian.Double64 ( buf , 24 ) ;
      double accelZ = BigEndian.Double64 ( buf , 32 ) ;

      double roll  = BigEndian.Double64 ( buf , 40 ) ;
      double pitch = BigEndian.Double64 ( buf , 48 ) ;
      double yaw   = BigEndian.Double64 ( buf , 56 ) ;

      double gyroX = BigEndian.Double64 ( buf , 64 ) ;
      double gyroY = BigEndian.Double64 ( buf , 72 ) ;
      double gyroZ = BigEndian.Double64 ( buf , 80 ) ;

      // The delta block starts at 88 = 16 + 9 × 8 and keeps the same nine-value order.
      double deltaAccelX = BigEndian.Double64 ( buf , 88 ) ;
      double deltaAccelY = BigEndian.Double64 ( buf , 96 ) ;
      double deltaAccelZ = BigEndian.Double64 ( buf , 104 ) ;

      double deltaRoll  = BigEndian.Double64 ( buf , 112 ) ;
      double deltaPitch = BigEndian.Double64 ( buf , 120 ) ;
      double deltaYaw   = BigEndian.Double64 ( buf , 128 ) ;

      double deltaGyroX = BigEndian.Double64 ( buf , 136 ) ;
      double deltaGyroY = BigEndian.Double64 ( buf , 144 ) ;
      double deltaGyroZ = BigEndian.Double64 ( buf , 152 ) ;

      // The std block starts at 160 = 88 + 9 × 8. Its last value, at 224, ends exactly at byte
      // 232.
      double stdAccelX = BigEndian.Double64 ( buf , 160 ) ;
      double stdAccelY = BigEndian.Double64 ( buf , 168 ) ;
      double stdAccelZ = BigEndian.Double64 ( buf , 176 ) ;

      double stdRoll  = BigEndian.Double64 ( buf , 184 ) ;
      double stdPitch = BigEndian.Double64 ( buf , 192 ) ;
      double stdYaw   = BigEndian.Double64 ( buf , 200 ) ;

      double stdGyroX = BigEndian.Double64 ( buf , 208 ) ;
      double stdGyroY = BigEndian.Double64 ( buf , 216 ) ;
      double stdGyroZ = BigEndian.Double64 ( buf , 224 ) ;

      // The array repeats the byte order. The encoder reads named properties instead, so a round
      // trip holds only while LevelingData assigns these 27 positions to those same properties.
      this.LevelingData = new LevelingData ( odometerRaw ,
                                             firstTimestampMs , lastTimestampMs , dataCount ,
                                             new double []
                                             {
                                               accelX , accelY , accelZ ,
                                               roll , pitch , yaw ,
                                               gyroX , gyroY , gyroZ ,
                                               deltaAccelX , deltaAccelY , deltaAccelZ ,
                                               deltaRoll , deltaPitch , deltaYaw ,
                                               deltaGyroX , deltaGyroY , deltaGyroZ ,
                                               stdAccelX , stdAccelY , stdAccelZ ,
                                               stdRoll , stdPitch , stdYaw ,
                                               stdGyroX , stdGyroY , stdGyroZ
                                             } ) ;
    }

    public ImuBinaryLevelingHeader ( LevelingData data ) : base ( Size , ImuBinaryHeaderPartId.LevelingData , new byte [Size] , false )
    {
      if (data == null)
        throw new ArgumentNullException ( nameof(LevelingData) ) ;
      // Writes go straight into the base Buffer that GetBytes later frames. Every offset here must
      // equal its counterpart in the decoding constructor.
      byte [] buf = Buffer ;
      BigEndian.WriteInt32 ( buf , 0 , data.OdometerRaw ) ;

      BigEndian.WriteInt32 ( buf , 4 , data.FirstTimestampMs ) ;
      BigEndian.WriteInt32 ( buf , 8 , data.LastTimestampMs ) ;
      BigEndian.WriteInt32 ( buf , 12 , data.DataCount ) ;

      BigEndian.WriteDouble64 ( buf , 16 , data.AccelX ) ;
      BigEndian.WriteDouble64 ( buf , 24 , data.AccelY ) ;
      BigEndian.WriteDouble64 ( buf , 32 , data.AccelZ ) ;

      BigEndian.WriteDouble64 ( buf , 40 , data.Roll ) ;
      BigEndian.WriteDouble64 ( buf , 48 , data.Pitch ) ;
      BigEndian.WriteDouble64 ( buf , 56 , data.Yaw ) ;

      BigEndian.WriteDouble64 ( buf , 64 , data.GyroX ) ;
      BigEndian.WriteDouble64 ( buf , 72 , data.GyroY ) ;
      BigEndian.WriteDouble64 ( buf , 80 , data.GyroZ ) ;

      BigEndian.WriteDouble64 ( buf , 88 , data.DeltaAccelX ) ;
      BigEndian.WriteDouble64 ( buf , 96 , data.DeltaAccelY ) ;
      BigEndian.WriteDouble64 ( buf , 104 , data.DeltaAccelZ ) ;

      BigEndian.WriteDouble64 ( buf , 112 , data.DeltaRoll ) ;
      BigEndian.WriteDouble64 ( buf , 120 , data.DeltaPitch ) ;
      BigEndian.WriteDouble64 ( buf , 128 , data.DeltaYaw ) ;

      BigEndian.WriteDouble64 ( buf , 136 , data.DeltaGyroX ) ;
      BigEndian.WriteDouble64 ( buf , 144 , data.DeltaGyroY ) ;
      BigEndian.WriteDouble64 ( buf , 152 , data.DeltaGyroZ ) ;

      BigEndian.WriteDouble64 ( buf , 160 , data.StdAccelX ) ;
      BigEndian.WriteDouble64 ( buf , 168 , data.StdAccelY ) ;
      BigEndian.WriteDouble64 ( buf , 176 , data.StdAccelZ ) ;

      BigEndian.WriteDouble64 ( buf , 184 , data.StdRoll ) ;
      BigEndian.WriteDouble64 ( buf , 192 , data.StdPitch ) ;
      BigEndian.WriteDouble64 ( buf , 200 , data.StdYaw ) ;

      BigEndian.WriteDouble64 ( buf , 208 , data.StdGyroX ) ;
      BigEndian.WriteDouble64 ( buf , 216 , data.StdGyroY ) ;
      BigEndian.WriteDouble64 ( buf , 224 , data.StdGyroZ ) ;

      this.LevelingData = data ;
    }

    public LevelingData LevelingData { get ; }

    public override string ToString ()
    {
      // Falls back to a fixed text when LevelingData is null.
      return LevelingData?.ToString () ?? "no _levelingData" ;
    }
  }
}
