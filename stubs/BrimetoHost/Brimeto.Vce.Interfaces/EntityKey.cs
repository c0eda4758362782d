// Stand-in for Brimeto.Vce.Interfaces.EntityKey of the host application's SDK: the key an attribute is kept under on an entity
// (made from its name).
namespace Brimeto.Vce.Interfaces
{
    public struct EntityKey
    {
        public EntityKey(string name) { Name = name; }

        public string Name { get; }

        public static implicit operator EntityKey(string name) => new EntityKey(name);

        public override string ToString() => Name;
    }
}
