// Stand-in for the CAD library's Teigha.DatabaseServices.DwgVersion: the drawing file versions the parts name.
namespace Teigha.DatabaseServices
{
    public enum DwgVersion
    {
        AC1009 = 16,
        AC1014 = 21,
        AC1015 = 23,
        AC1800 = 25,
        AC1018 = 25,
        AC1021 = 27,
        AC1024 = 29,
        AC1027 = 31,
        AC1032 = 33,
        Current = 33,
        Newest = 33
    }
}
