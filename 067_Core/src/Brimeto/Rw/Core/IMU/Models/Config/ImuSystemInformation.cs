/*
 * Holds identification and version data for an IMU system. EepromData is the checked way to build
 * the five EEPROM fields. The nine-argument constructor sets every field without any checks, and
 * the parameterless one leaves all fields unset for a deserializer. HasEepromData tests whether
 * the five EEPROM fields are present, using a looser rule than the one EepromData enforces.
 */
using System;
using System.Linq;

namespace Brimeto.Rw.Core.IMU.Models.Config
{
  public class ImuSystemInformation
  {
    public static ImuSystemInformation EepromData ( string systemSerialNumber , string imuVendor , string imuModel , string imuSerialNumber , Version boardVersion )
    {
      // The four strings are checked in order and the first failure throws, all before
      // boardVersion is looked at.
      foreach (string s in new string[] { systemSerialNumber , imuVendor , imuModel , imuSerialNumber } )
        If_CheckEepromInformationProperty ( s ) ;
      if (boardVersion == null)
        throw new ArgumentNullException ( $"{nameof(boardVersion)} is null" ) ;
      return new ImuSystemInformation ( systemSerialNumber , imuVendor , imuModel , imuSerialNumber , boardVersion ) ;
    }


    /// <summary>
    /// A string must be non-null, not whitespace only, made of chars up to 127 and at most 32 chars
    /// long. Length is measured on the untrimmed string, so " AB " counts as 4. Non-ASCII is
    /// rejected first, so the 32-char limit also means 32 bytes in any ASCII-compatible encoding.
    /// </summary>
    private static void If_CheckEepromInformationProperty ( string propertyToCheck )
    {
      // A null string throws ArgumentException here, not ArgumentNullException.
      if (propertyToCheck == null)
        throw new ArgumentException ( $"Empty {nameof(propertyToCheck)} is not valid." ) ;
      if (propertyToCheck.Trim ().Length == 0)
        throw new ArgumentException ( $"Empty {nameof(propertyToCheck)} is not valid." ) ;
      if (propertyToCheck.Any ( c => c > 127 ))
        throw new ArgumentException ( $"Non ASCII characters in {propertyToCheck}." ) ;
      if (propertyToCheck.Length > 32)
        throw new ArgumentException ( $"{propertyToCheck} is too long." ) ;
    }

    [Obsolete ( "ctor for deserializer only" )]
    public ImuSystemInformation ( )
    {
    }

    private ImuSystemInformation ( string systemSerialNumber , string imuVendor , string imuModel , string imuSerialNumber , Version boardVersion )
    {
      SystemSerialNumber = systemSerialNumber ;
      ImuVendor          = imuVendor ;
      ImuModel           = imuModel ;
      ImuSerialNumber    = imuSerialNumber ;
      BoardVersion       = boardVersion ;
    }

    public ImuSystemInformation ( string systemSerialNumber , string imuVendor , string imuModel , string imuSerialNumber , string boardSerialNumber , Version boardVersion , DateTimeOffset linuxBuildDate , Version embeddedVersion , Version firmwareVersion ) : this ( systemSerialNumber , imuVendor , imuModel , imuSerialNumber , boardVersion )
    {
      BoardSerialNumber = boardSerialNumber ;
      LinuxBuildDate    = linuxBuildDate ;
      EmbeddedVersion   = embeddedVersion ;
      FirmwareVersion   = firmwareVersion ;
    }

    public string SystemSerialNumber { get ; set ; }
    public string ImuVendor          { get ; set ; }
    public string ImuModel           { get ; set ; }
    public string ImuSerialNumber    { get ; set ; }
    public string BoardSerialNumber  { get ; set ; }

    public Version        BoardVersion    { get ; set ; }
    public DateTimeOffset LinuxBuildDate  { get ; set ; }
    public Version        EmbeddedVersion { get ; set ; }
    public Version        FirmwareVersion { get ; set ; }

    /// <summary>
    /// Only null or empty counts as missing here. A whitespace-only or non-ASCII value that
    /// EepromData would reject still counts as present.
    /// </summary>
    public bool HasEepromData ( )
    {
      bool isSystemSerialNumberEmpty = string.IsNullOrEmpty ( SystemSerialNumber ) ;
      bool isImuVendorEmpty          = string.IsNullOrEmpty ( ImuVendor ) ;
      return !isSystemSerialNumberEmpty && !isImuVendorEmpty && !string.IsNullOrEmpty ( ImuModel ) && !string.IsNullOrEmpty ( ImuSerialNumber ) && BoardVersion != null ;
    }

    public override string ToString ()
    {
      // Lists only the five EEPROM fields; the board serial number, build date and versions are
      // left out.
      return
        $"Vendor: {ImuVendor}, Model: {ImuModel}, ImuSN: {ImuSerialNumber}, SystemSN: {SystemSerialNumber}, Board version: {BoardVersion}" ;
    }
  }
}
