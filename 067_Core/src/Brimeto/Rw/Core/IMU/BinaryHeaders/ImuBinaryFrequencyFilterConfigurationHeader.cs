/*
 * Serializes frequency filter settings as a 17-byte big-endian payload: a type byte at 0, the
 * filter frequency as a double at 1 and the quality as a double at 9. GetBytes prefixes only the
 * part id, giving 21 bytes.
 */
using System;
using Brimeto.Rw.Core.IMU.Models.Config;
using Brimeto.Rw.Core.Serialization ;

namespace Brimeto.Rw.Core.IMU.BinaryHeaders
{
  public class ImuBinaryFrequencyFilterConfigurationHeader : ImuBinaryHeaderBase
  {
    public const int Size = 1 + 8 + 8 ;

    private readonly FrequencyFilterSettings settings ;

    public ImuBinaryFrequencyFilterConfigurationHeader ( byte [] buf ) : base ( Size , ImuBinaryHeaderPartId.FrequencyFilterConfiguration , buf , false )
    {
      // The byte is cast to the enum without a range check. A value with no named member still
      // produces a settings object.
      var    type            = (FrequencyFilterSettings.FilterType) buf [ 0 ] ;
      double filterFrequency = BigEndian.Double64 ( buf , 1 ) ;
      double quality         = BigEndian.Double64 ( buf , 9 ) ;

      settings = new FrequencyFilterSettings ( type , filterFrequency , quality ) ;
    }

    public ImuBinaryFrequencyFilterConfigurationHeader ( FrequencyFilterSettings settings ) : base ( Size , ImuBinaryHeaderPartId.FrequencyFilterConfiguration , new byte [Size] , false )
    {
      // Null falls back to FrequencyFilterSettings.None, so the payload and the Settings property
      // both describe that default rather than failing.
      if (settings == null)
      {
        // Set default if null
        settings = FrequencyFilterSettings.None ;
      }

      Buffer [ 0 ] = (byte) settings.Type ;
      BigEndian.WriteDouble64 ( Buffer , 1 , settings.FilterFrequency ) ;
      BigEndian.WriteDouble64 ( Buffer , 9 , settings.Quality ) ;

      this.settings = settings ;
    }

    public FrequencyFilterSettings Settings => settings ;

    public override string ToString () => Settings.ToString () ;
  }
}
