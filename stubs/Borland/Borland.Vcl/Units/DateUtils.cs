// Stand-in for the Delphi for .NET runtime (Borland.Vcl.Units.DateUtils): the Pascal DateUtils unit routines.
namespace Borland.Vcl.Units
{
    public sealed class DateUtils
    {
        /// <summary>Seconds since 1 Jan 1970 as a TDateTime (days since 30 Dec 1899).</summary>
        public static double UnixToDateTime(long unixTime)
        {
            return 25569.0 + unixTime / 86400.0;
        }
    }
}
