// Stand-in for Brimeto.Vce.ForeignCad.ImitationTypeAdministrator of another host version: the display-override handles of
// CAD lines, blocks and texts (lines and texts as the host stand-in's Brimeto.Vce.Core ones). Only 083 references this assembly.
using System;

namespace Brimeto.Vce.ForeignCad
{
    public static class ImitationTypeAdministrator
    {
        public static Guid LinearTypeHandle => Brimeto.Vce.Core.ImitationTypeAdministrator.LinearTypeHandle;
        public static readonly Guid BlockTypeHandle = new Guid("6f1c0a01-0000-4000-8000-000000000201");
        public static Guid TextTypeHandle => Brimeto.Vce.Core.ImitationTypeAdministrator.TextTypeHandle;
    }
}
