// Stand-in for Brimeto.Vce.Persistence.IComponentReferenceIfValid of the host application's SDK: a plain in-memory version with only the members the parts call.
namespace Brimeto.Vce.Persistence
{
    /// <summary>The type a persisted body reports for a member that holds a reference to another component, or its default when the reference is not valid.</summary>
    public interface IComponentReferenceIfValid
    {
    }
}
