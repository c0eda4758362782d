// Stand-in for the CAD system's Itjp.Ijcad.DatabaseServices.LayoutManager: the current layout of the working drawing, found by name in the layout dictionary.
using System.Linq;

namespace Itjp.Ijcad.DatabaseServices
{
    public class LayoutManager
    {
        private static readonly LayoutManager _current = new LayoutManager();

        public static LayoutManager Current => _current;

        public string CurrentLayout { get; set; } = "Model";

        /// <summary>The id of the layout of that name in the working drawing, or null.</summary>
        public ObjectId GetLayoutId(string name)
        {
            var db = Database.WorkingDatabase;
            var layout = db?.Objects.OfType<Layout>().FirstOrDefault(l => !l.IsErased && string.Equals(l.LayoutName, name, System.StringComparison.OrdinalIgnoreCase));
            return layout?.ObjectId ?? ObjectId.Null;
        }
    }
}
