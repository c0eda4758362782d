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
            ACAD24,
            R2004,
            dwg_13,
            dwg_14,
            dwg_2000,
            dwg_2004,
            dwg_2007,
            dwg_2010,
            dwg_2013,
            dwg_2018,
            // The drawing versions the sheet export names.
            AutoCAD2004,
            AutoCAD2007,
            AutoCAD2010
        }

        public enum DxfVersions
        {
            dxf_11,
            dxf_13,
            dxf_14,
            dxf_2000,
            dxf_2004,
            dxf_2007,
            dxf_2010,
            dxf_2013,
            dxf_2018,
            // The drawing versions the sheet export names.
            AutoCAD2004,
            AutoCAD2007,
            AutoCAD2010,
            AutoCAD2013
        }

        /// <summary>The drawing version a DWG file is written in.</summary>
        public DwgVersions Version { get; set; } = DwgVersions.dwg_2018;

        /// <summary>The drawing version a DXF file is written in.</summary>
        public DxfVersions VersionDxf { get; set; } = DxfVersions.dxf_2018;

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
