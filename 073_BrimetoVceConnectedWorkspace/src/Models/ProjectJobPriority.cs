/*
 * Job priority levels; values 0–3 don't follow urgency, since Low exceeds High.
 */
namespace Brimeto.Vce.ConnectedWorkspace.Models
{
    public enum ProjectJobPriority
    {
        Normal, 
        High, 
        Low, 
        Critical, 
    }
}
