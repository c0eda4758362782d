// Stand-in for a named part (datum, geoid) of a job file's coordinate system in the host application's SDK.
namespace Brimeto.Vce.Data.JobXML
{
    public class JobCoordinateSystemPart
    {
        public JobCoordinateSystemPart(string name) { Name = name; }
        public string Name { get; }
    }
}
