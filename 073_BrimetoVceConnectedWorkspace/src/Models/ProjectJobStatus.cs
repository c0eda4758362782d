namespace Brimeto.Vce.ConnectedWorkspace.Models
{
    /// <summary>
    /// Declared in workflow order, from New through to Done.
    /// </summary>
    public enum ProjectJobStatus
    {
        New,
        InProgress,
        FieldWorkComplete,
        Done,
        ToDo = New,
        Review = FieldWorkComplete,
        Closed = Done,
    }
}
