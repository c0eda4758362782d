/*
 * Packs a high-precision calibration into a fixed 480-byte big-endian payload and parses it back:
 * two sides plus a creation time. Each 236-byte side slot holds a 232-byte leveling record,
 * followed by a 4-byte status. The leveling record is written and read through
 * ImuBinaryLevelingHeader. The last 8 bytes hold the creation time as ticks. This header writes
 * its size, so GetBytes returns 8 + 480 = 488 bytes.
 */
using System;
using System.Linq;
using Brimeto.Rw.Core.IMU.Models.Config;
using Brimeto.Rw.Core.Serialization ;

namespace Brimeto.Rw.Core.IMU.BinaryHeaders
{
  public class ImuBinaryCalibrationHpHeader : ImuBinaryHeaderBase
  {
    private readonly CalibrationDataHp calibration ;

    public const int SizeOneSite = 236 ;
    /// <summary>
    /// 236 + 236 + 8 = 480, so the ticks start at byte 472 and side 2 starts at byte 236.
    /// </summary>
    public const int Size        = SizeOneSite * 2 + 8 ;

    public CalibrationDataHp Calibration => calibration ;

    public ImuBinaryCalibrationHpHeader ( CalibrationDataHp calibration ) : base ( Size , ImuBinaryHeaderPartId.CalibrationHighPrecision , new byte [Size] , true )
    {
      // A null calibration leaves the whole payload zero and Calibration null.
      if (calibration == null)
        return ;
      this.calibration = calibration ;

      CopySiteToBuffer ( calibration.Side1 , 0 ) ;
      CopySiteToBuffer ( calibration.Side2 , SizeOneSite ) ;
      BigEndian.WriteInt64 ( Buffer , Size - 8 , calibration.TimeOfCreation.Ticks ) ;
    }

    private void CopySiteToBuffer ( CalibrationDataOneSideHp side , int offset )
    {
      // With no leveling data the slot stays zero, status included. Parsing that slot back yields
      // an all-zero leveling record with status value 0.
      if (side.Leveling == null)
        return ;
      ImuBinaryLevelingHeader levelingHeader = new ImuBinaryLevelingHeader ( side.Leveling ) ;
      // Starting at index 4 skips the part id that the leveling header's GetBytes puts in front.
      // That header does not write its size, so its 232 payload bytes follow the id directly.
      Array.Copy ( levelingHeader.GetBytes () , 4 , Buffer , offset , ImuBinaryLevelingHeader.Size ) ;
      BigEndian.WriteInt32 ( Buffer , ImuBinaryLevelingHeader.Size + offset , (int) side.Status ) ;
    }

    public ImuBinaryCalibrationHpHeader ( byte [] bytes ) : base ( Size , ImuBinaryHeaderPartId.CalibrationHighPrecision , bytes , true )
    {
      CalibrationDataOneSideHp side1 = GetSideFromBuffer ( bytes , 0 ) ;
      CalibrationDataOneSideHp side2 = GetSideFromBuffer ( bytes , SizeOneSite ) ;
      // Only the ticks are stored, so the rebuilt DateTime always has Unspecified kind.
      DateTime              createSettingsTime = new DateTime ( BigEndian.Int64 ( bytes , Size - 8 ) ) ;
      calibration = new CalibrationDataHp ( side1 , side2 , createSettingsTime ) ;
    }

    private CalibrationDataOneSideHp GetSideFromBuffer ( byte [] buffer , int offset )
    {
      ImuBinaryLevelingHeader levelingHeader = new ImuBinaryLevelingHeader ( buffer.Skip ( offset ).Take ( ImuBinaryLevelingHeader.Size ).ToArray () ) ;
      CalibrationHpOneSideStatus status        = (CalibrationHpOneSideStatus) BigEndian.Int32 ( buffer , offset + ImuBinaryLevelingHeader.Size ) ;
      return new CalibrationDataOneSideHp ( levelingHeader.LevelingData , status ) ;
    }
  }
}
