// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.DuplicateRecordCloning: what a copy does with a named record that exists already.
namespace Itjp.Ijcad.DatabaseServices
{
    public enum DuplicateRecordCloning
    {
        NotApplicable = 0,
        Ignore = 1,
        Replace = 2,
        MangleName = 4,
    }
}
