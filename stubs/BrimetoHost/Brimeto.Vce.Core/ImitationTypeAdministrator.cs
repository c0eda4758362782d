// Stand-in for Brimeto.Vce.Core.ImitationTypeAdministrator of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Core
{
    /// <summary>Handles of the member types for display overrides.</summary>
    public static class ImitationTypeAdministrator
    {
        public static readonly Guid LinearTypeHandle = new Guid("6f1c0a01-0000-4000-8000-000000000001");
        public static readonly Guid PointTypeHandle = new Guid("6f1c0a01-0000-4000-8000-000000000002");
        public static readonly Guid SurfaceTypeHandle = new Guid("6f1c0a01-0000-4000-8000-000000000003");
        public static readonly Guid TextTypeHandle = new Guid("6f1c0a01-0000-4000-8000-000000000004");
        public static readonly Guid StakedPointTypeHandle = new Guid("6f1c0a01-0000-4000-8000-000000000005");
        public static readonly Guid AveragePointTypehandle = new Guid("6f1c0a01-0000-4000-8000-000000000006");
    }
}
