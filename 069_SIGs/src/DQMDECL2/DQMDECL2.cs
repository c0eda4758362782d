/*
 * Two byte enums of three members each; annot_left and lwNotLoaded are zero, the defaults.
 */
namespace DQMDECL2
{
    public enum annot_justification : byte
    {
        annot_left,
        annot_centre,
        annot_right,
    }

    public enum linework_load_state_type : byte
    {
        lwNotLoaded,
        lwChanged,
        lwSaved,
    }
}
