// Stand-in for the CAD library's Teigha.DatabaseServices.LayoutManager: creates, copies and deletes the layouts of the working database.
using System;
using System.Collections.Generic;
using Teigha.Geometry;
using Teigha.Runtime;
using Exception = Teigha.Runtime.Exception;

namespace Teigha.DatabaseServices
{
    [Serializable]
    public class LayoutManager
    {
        private static readonly LayoutManager _current = new LayoutManager();
        public static LayoutManager Current => _current;
        private static Database Db => HostApplicationServices.WorkingDatabase ?? throw new Exception(ErrorStatus.NoDocument, "no working database");
        private static DBDictionary Layouts => (DBDictionary)Db.LayoutDictionaryId.Target;
        /// <summary>The layout shown when the drawing opens; setting it also makes its space the current one.</summary>
        public string CurrentLayout
        {
            get
            {
                foreach (var entry in Layouts)
                    if (((Layout)entry.Value.Target).BlockTableRecordId == Db.CurrentSpaceId) return entry.Key;
                return "Model";
            }
            set
            {
                var id = GetLayoutId(value);
                if (id.IsNull) throw new Exception(ErrorStatus.KeyNotFound, value);
                Db.CurrentSpaceId = ((Layout)id.Target).BlockTableRecordId;
                Db.TileMode = ((BlockTableRecord)Db.CurrentSpaceId.Target).Name == BlockTableRecord.ModelSpace;
            }
        }
        public ObjectId GetLayoutId(string name) => Layouts.Contains(name) ? Layouts.GetAt(name) : ObjectId.Null;
        /// <summary>A new sheet with its own paper-space block.</summary>
        public ObjectId CreateLayout(string name)
        {
            if (Layouts.Contains(name)) throw new Exception(ErrorStatus.DuplicateRecordName, name);
            var bt = (BlockTable)Db.BlockTableId.Target;
            int n = 0;
            while (bt.Has(BlockTableRecord.PaperSpace + n)) n++;
            var block = new BlockTableRecord { Name = BlockTableRecord.PaperSpace + n };
            bt.AddInternal(block);
            return Db.AddLayout(name, block, Layouts.Count);
        }
        /// <summary>A new sheet holding copies of the source sheet's entities and its limits.</summary>
        public void CopyLayout(string copyName, string newName)
        {
            var sourceId = GetLayoutId(copyName);
            if (sourceId.IsNull) throw new Exception(ErrorStatus.KeyNotFound, copyName);
            var source = (Layout)sourceId.Target;
            var target = (Layout)CreateLayout(newName).Target;
            target.Limits = source.Limits;
            var block = (BlockTableRecord)target.BlockTableRecordId.Target;
            foreach (ObjectId id in (BlockTableRecord)source.BlockTableRecordId.Target)
            {
                var copy = (Entity)id.Target.Clone();
                id.Target.CopyXDataTo(copy);
                block.AppendEntity(copy);
            }
        }
        /// <summary>Erases the sheet, its block and what it holds. The model layout cannot be deleted.</summary>
        public void DeleteLayout(string name)
        {
            var id = GetLayoutId(name);
            if (id.IsNull) throw new Exception(ErrorStatus.KeyNotFound, name);
            var layout = (Layout)id.Target;
            var block = (BlockTableRecord)layout.BlockTableRecordId.Target;
            if (block.Name == BlockTableRecord.ModelSpace) throw new Exception(ErrorStatus.InvalidInput, "the model layout cannot be deleted");
            foreach (ObjectId e in block) e.Target.Erase();
            Layouts.Remove(id);
            layout.Erase();
            block.Erase();
        }
    }
}
