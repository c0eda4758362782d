// Stand-in for Brimeto.Vce.Core.Components.GroupedSelection of the host application's SDK: a selection of entities
// that share one key (such as the container they lie in), with that key.
namespace Brimeto.Vce.Core.Components
{
    public class GroupedSelection<TKey, TSelection>
    {
        public GroupedSelection(TKey key, TSelection entities)
        {
            Key = key;
            Entities = entities;
        }

        public TKey Key { get; }

        public TSelection Entities { get; }
    }
}
