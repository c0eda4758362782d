// Stand-in for Bentley.EC.Persistence.Query.SearchClass of the EC persistence framework (not available here): written from what the Bentley parts call.
using Bentley.ECObjects.Schema;

namespace Bentley.EC.Persistence.Query
{
    public class SearchClass
    {
        public SearchClass(IECClass ecClass)
        {
            Class = ecClass;
            IsPolymorphic = true;
        }

        public IECClass Class { get; private set; }
        public bool IsPolymorphic { get; set; }
    }
}
