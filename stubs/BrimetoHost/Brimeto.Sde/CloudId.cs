// Stand-in for the host SDK's scan data engine wrapper (Brimeto.Sde): the id of a cloud stored in a scan database.
using System;

namespace Brimeto.Sde
{
    public class CloudId : DbObject
    {
        public CloudId(Database database, Guid id)
            : base(database, id)
        {
        }
    }
}
