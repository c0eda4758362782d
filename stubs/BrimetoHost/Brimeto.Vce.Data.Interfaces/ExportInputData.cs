// Stand-in for Brimeto.Vce.Data.Interfaces.ExportInputData of the host application's SDK: a plain in-memory version with only the members the parts call.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Vce.Core.Components;
using Brimeto.Vce.Interfaces.SnapIn;

namespace Brimeto.Vce.Data.Interfaces
{
    /// <summary>The host's export choice, kept in memory: the members the user selected.</summary>
    public class ExportInputData : IExportInputData
    {
        private readonly List<ISnapIn> selected = new List<ISnapIn>();

        public ExportInputData() { }
        public ExportInputData(IEnumerable<ISnapIn> selection) { selected.AddRange(selection); }

        public List<ISnapIn> SelectedEntities => selected;
        public string FileName { get; set; }
        public bool AppendToFile { get; set; }
        public ICollectionOfEntities Selection => new EntityContainerBaseInternals.MemberCollection(selected);

        /// <summary>The key under which an exporter's check puts its message about the input data in the error list.</summary>
        public const string InputDataError = "InputDataError";

        /// <summary>The members chosen and the file they go to.</summary>
        public ExportInputData(IEnumerable<ISnapIn> selection, string fileName) : this(selection) { FileName = fileName; }
    }
}
