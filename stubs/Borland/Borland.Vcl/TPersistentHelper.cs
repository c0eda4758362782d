// Stand-in for the Delphi for .NET runtime (Borland.Vcl, Classes unit): the TPersistent behaviour given to .NET objects: Assign and AssignTo.
using System;

namespace Borland.Vcl
{
    public static class TPersistentHelper
    {
        /// <summary>Asks the source to copy itself into the target; a source that can't raises the conversion error.</summary>
        public static void Assign(MarshalByRefObject self, MarshalByRefObject source)
        {
            __n55dcf512b8b3d981086a5e3e persistent = source as __n55dcf512b8b3d981086a5e3e;
            if (persistent != null) persistent.AssignTo(self);
            else AssignTo(source, self);
        }

        /// <summary>The base copy knows no target: it raises "Cannot assign a X to a Y".</summary>
        public static void AssignTo(MarshalByRefObject self, MarshalByRefObject dest)
        {
            string sourceName = self == null ? "nil" : self.GetType().Name;
            string destName = dest == null ? "nil" : dest.GetType().Name;
            throw new Borland.Delphi.EConvertError(string.Format("Cannot assign a {0} to a {1}", sourceName, destName));
        }

        /// <summary>No designer runs outside the IDE.</summary>
        public static IDesignerNotify GetRootDesigner(MarshalByRefObject self) { return null; }
    }
}
