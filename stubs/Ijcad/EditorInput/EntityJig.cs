// Stand-in for the CAD system's Itjp.Ijcad.EditorInput.EntityJig: a drag preview that updates one entity.
using Itjp.Ijcad.DatabaseServices;
namespace Itjp.Ijcad.EditorInput
{
    public abstract class EntityJig : Jig
    {
        protected EntityJig(Entity entity) { Entity = entity; }

        public Entity Entity { get; }

        protected abstract bool Update();

        internal override void Show() => Update();
    }
}
