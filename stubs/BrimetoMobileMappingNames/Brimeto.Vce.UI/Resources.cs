// Stand-in for the host UI's resource table Brimeto.Vce.UI.Resources, as the panoramic view command (083) reads it: a command's
// image name (the stand-in's images are found by name: the entry's own name) and its help topic (the host's help files are not
// here: none). Kept in this 083-only assembly: a Brimeto.Vce.UI.Resources class in the host stand-in would hide other parts'
// own Resources classes from their code under Brimeto.Vce.UI.
namespace Brimeto.Vce.UI
{
    public static class Resources
    {
        public const string CMD_TLB_RunPanoramicViewCmd = "CMD_TLB_RunPanoramicViewCmd";

        public static string CMD_TLB_RunPanoramicViewCmd_Help_Topic => string.Empty;
    }
}
