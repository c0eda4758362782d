// Stand-in for Brimeto.Vce.Data.DWG.DwgWriter of the host application's SDK: a plain in-memory version with only the members the parts call.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.Export;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Data.DWG
{
    /// <summary>
    /// The host's drawing writer, plain: no drawing library is here, so each member is handed to
    /// ExportEntity and the file lists the members with what their export gave.
    /// </summary>
    public class DwgWriter
    {
        public enum DwgVersions
        {
            ACAD13_14,
            ACAD15,
            ACAD18,
            ACAD21,
            ACAD24
        }

        public DwgWriter(Project project)
        {
            Project = project;
        }

        public Project Project { get; }

        public virtual void Export(ICollectionOfEntities selection, string fileName)
        {
            Export((IEnumerable<ISnapIn>)selection, fileName);
        }

        public void Export(IEnumerable<ISnapIn> items, string fileName)
        {
            var modelSpace = new ModelSpace();
            var lines = new List<string>();
            foreach (ISnapIn item in items)
            {
                object result = ExportEntity(modelSpace, item);
                lines.Add(item.SerialNumber + " " + item.GetType().Name + " " + (result ?? "(none)"));
            }
            File.WriteAllLines(fileName, lines);
        }

        /// <summary>Writes one member into the drawing space; the plain writer has nothing to add for it.</summary>
        protected virtual object ExportEntity(IUxfRedirectable modelSpace, ISnapIn item)
        {
            return null;
        }

        private class ModelSpace : IUxfRedirectable
        {
            public object UniqueDataForView { get; set; }
        }
    }
}
