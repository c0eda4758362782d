namespace Brimeto.Rw.Core.Track
{
  public enum GlobalStationFormat
  {
    Germany,
    Scandinavia,
  }
}
