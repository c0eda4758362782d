/*
 * Holds WLAN credentials. The constructor requires a valid SSID, while the settable properties and
 * the deserialization constructor skip that check.
 */
using System;
using System.Text;

namespace Brimeto.Rw.Core.IMU.Models.Config
{
  public class WlanConfiguration
  {
    [Obsolete ( "CTOR for deserialization only" )]
    public WlanConfiguration ()
    {
    }

    public WlanConfiguration (
      string ssid ,
      string password = null )
    {
      if (!IsValid ( ssid ))
      {
        throw new ArgumentException ( "Invalid SSID. It must contain at least one visible character and not more than 32 bytes." ) ;
      }

      Ssid     = ssid ;
      Password = password ;
    }

    public string Ssid     { get ; set ; }
    public string Password { get ; set ; }

    /// <summary>
    /// Counts UTF-8 bytes, not chars. For example, 11 characters of 3 bytes each make 33 bytes and
    /// fail. The password is never checked and may be null.
    /// </summary>
    public static bool IsValid ( string ssid )
    {
      if (string.IsNullOrWhiteSpace ( ssid ))
      {
        return false ;
      }

      byte [] bytes = Encoding.UTF8.GetBytes ( ssid ) ;
      return bytes.Length > 0 && bytes.Length <= 32 ;
    }
  }
}
