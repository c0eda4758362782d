// Stand-in for Brimeto.Vce.Core.Query.InvariantFieldIds of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brimeto.Vce.Core.Query
{
    /// <summary>Ids of the fields the host's query dialogs know.</summary>
    public static class InvariantFieldIds
    {
        public static readonly Guid Name = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000001");
        public static readonly Guid Color = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000002");
        public static readonly Guid Layer = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000003");
        public static readonly Guid FillColor = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000004");
        public static readonly Guid FillTransparency = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000005");
        public static readonly Guid FeatureCodes = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000006");
        public static readonly Guid FeatureStatus = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000007");
        public static readonly Guid FeatureAttribute = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000008");
        public static readonly Guid LineStyle = new Guid("5b1e7c6e-2f4a-4a8e-9a41-000000000009");
    }
}
