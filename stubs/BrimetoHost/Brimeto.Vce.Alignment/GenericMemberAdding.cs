// Stand-in for the host SDK's generic member adding: a container adds a member of a given type (as its Add by type does).
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Alignment
{
    public static class GenericMemberAdding
    {
        /// <summary>Adds a new member of type T to the container.</summary>
        public static T Add<T>(this IMemberManagement container) where T : class, ISnapIn
            => (T)container.Add(typeof(T));
    }
}
