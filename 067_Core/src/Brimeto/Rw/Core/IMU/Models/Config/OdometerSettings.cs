/*
 * Holds odometer calibration as ticks per meter and a scale, converting to and from
 * OdometerSensor. Only the sensor constructor and CreateSensor enforce IsValid; the other
 * constructors and the public setters accept any value. Equality and hashing compare both doubles
 * exactly.
 */
using System;
using System.Globalization;
using Brimeto.Rw.Core.Devices.Trolleys.Sensors ;

namespace Brimeto.Rw.Core.IMU.Models.Config
{
  public sealed class OdometerSettings : IEquatable<OdometerSettings>
  {
    public OdometerSettings ()
    {
    }

    public OdometerSettings ( double ticksPerMeter , double scale )
    {
      TicksPerMeter = ticksPerMeter ;
      Scale         = scale ;
    }

    public OdometerSettings ( OdometerSensor sensor )
    {
      if (sensor == null)
        throw new ArgumentNullException () ;
      TicksPerMeter = sensor.TPM ;
      Scale         = sensor.Factor ;
      if (!IsValid ())
        throw new ArgumentOutOfRangeException () ;
    }

    public double TicksPerMeter { get ; set ; }
    public double Scale         { get ; set ; }

    /// <summary>
    /// Valid means both values are finite and non-zero; negative values pass. For example, (1000,
    /// 0) fails and (-1000, 1) passes.
    /// </summary>
    public bool IsValid ()
    {
      return
        !(double.IsNaN ( TicksPerMeter ) || double.IsInfinity ( TicksPerMeter ) || double.IsNaN ( Scale ) || double.IsInfinity ( Scale )) &&
        !(TicksPerMeter.Equals ( 0.0 ) || Scale.Equals ( 0.0 ));
    }

    public OdometerSensor CreateSensor ()
    {
      // Checked again here because the properties may have been set without validation.
      if (!IsValid ())
        throw new InvalidOperationException ( $"Device returned malformed result: {this}" ) ;
      return new OdometerSensor ( TicksPerMeter , Scale ) ;
    }

    public override bool Equals ( object obj )
    {
      return Equals ( obj as OdometerSettings ) ;
    }

    public bool Equals ( OdometerSettings other )
    {
      return
        !(other is null) &&
        (ReferenceEquals ( this , other ) ||
         TicksPerMeter.Equals ( other.TicksPerMeter ) && Scale.Equals ( other.Scale)) ;
    }

    public override int GetHashCode ()
    {
      // The multiply by 397 may overflow, and unchecked lets it wrap instead of throwing. Both
      // properties are mutable, so the hash changes with them. An instance must not change while
      // it serves as a key in a hashed collection.
      unchecked
      {
        return (TicksPerMeter.GetHashCode () * 397) ^ Scale.GetHashCode () ;
      }
    }

    public override string ToString ()
    {
      // Invariant culture keeps '.' as the decimal separator. For example, (1000, 1.5) gives
      // "Theoretical TPM: 1000, Scale: 1.5".
      return string.Format ( NumberFormatInfo.InvariantInfo , "Theoretical TPM: {0}, Scale: {1}" , TicksPerMeter , Scale ) ;
    }
  }
}
