/*
 * Names the file kinds to generate, numbered 0 to 7, with fttgNone last.
 */
namespace GarriVia {
    [Borland.Delphi.TUnitName("GarriVia")]
    public enum TCTCTFileTypeToGenerate : byte {
        fttgSVDFile = 0, fttgSVLBackkgndFile = 1, fttgSVLSiteBackgndFile = 2, fttgSVLAvoidZoneFile = 3, fttgSVL3DLineGuidanceFile = 4, fttgSVLGuidanceAlignmentFile = 5, fttgTSDFile = 6, fttgNone = 7
    }
}
