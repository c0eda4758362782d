using System;

namespace Brimeto.MGISSDK.Utilities
{
  public struct AntennaDefinition
  {
    /// <summary>
    /// DisplayName is for showing to the user, separate from Name.
    /// </summary>
    public string DisplayName;
    public string Name;

    /// <summary>
    /// NMEA antenna identifies.
    /// The Unicode character(s) to display per NMEA antenna descriptor.
    /// 
    /// For details, see NMEA 0183, Differential Reference Base Station Status –
    /// $PTNL,REF and Response with PJK
    /// </summary>
    public string CharCode;

    /// <summary>
    /// A default-initialised struct leaves this array null.
    /// </summary>
    public MeasurementMethod[] MeasurementMethods;

    public bool Internal;

    /// <summary>
    /// Plain int; the values it takes are not defined here.
    /// </summary>
    public int Type;
  }
}
