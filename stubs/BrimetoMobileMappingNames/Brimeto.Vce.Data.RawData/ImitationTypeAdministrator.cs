// Stand-in for Brimeto.Vce.Data.RawData.ImitationTypeAdministrator of another host version: the display-override handles
// of the raw data member types (referenced images, their plan view, photogrammetry). Only 083 references this assembly.
using System;

namespace Brimeto.Vce.Data.RawData
{
    public static class ImitationTypeAdministrator
    {
        public static readonly Guid ReferencedImageHandle = new Guid("6f1c0a01-0000-4000-8000-000000000101");
        public static readonly Guid ReferencedImagePlanView = new Guid("6f1c0a01-0000-4000-8000-000000000102");
        public static readonly Guid PhotogrammetryHandle = new Guid("6f1c0a01-0000-4000-8000-000000000103");
    }
}
