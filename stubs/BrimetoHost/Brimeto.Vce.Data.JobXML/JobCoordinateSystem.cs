// Stand-in for the coordinate system a job file names, in the host application's SDK: its zone, datum and geoid.
namespace Brimeto.Vce.Data.JobXML
{
    public class JobCoordinateSystem
    {
        public string Zone { get; set; }
        public JobCoordinateSystemPart Datum { get; set; }
        public JobCoordinateSystemPart Geoid { get; set; }
    }
}
