/*
 * Declares enumerations for an edge's role, a side and an intersection kind, each ending with an
 * unset or none member.
 */
namespace ExportLayout {
    public enum EdgeType {
        Clip,
        Subject,
        NotSpecified
    };

    public enum SideType {
        Left,
        Right,
        NotDetermined
    };

    public enum IntersectionType {
        LeftIntermediate,
        RightIntermediate,
        LocalMinimum,
        LocalMaximum,
        Intermediate,
        None
    };
}
