/*
 * Wraps the active document's database so callers can look up block definitions and import a block
 * from its own drawing file into the current drawing. Dispose refreshes the editor's screen rather
 * than closing the document.
 */
using System;
using System.IO;
using Itjp.Ijcad.ApplicationServices;
using Itjp.Ijcad.ApplicationServices.Core;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Mechcalc.Command;
using Mechcalc.Utility;

namespace Mechcalc.Dwg
{
    class Dwg : IDisposable
    {
        Document _dwgDoc;
        Database _dwgDatabase;
        public Database Db {
            get {
                return _dwgDatabase;
            }
        }

        public Dwg() {
            _dwgDoc = Itjp.Ijcad.ApplicationServices.Core.Application.DocumentManager.MdiActiveDocument;
            _dwgDatabase =  _dwgDoc.Database;
        }
    
        public void Dispose() {
            // The database is disposed only when there is no document, so a database taken from
            // the active document is left open.
            if (_dwgDoc == null &&
                _dwgDatabase != null) {

                _dwgDatabase.Dispose();
                _dwgDatabase = null;

            }

            if (_dwgDoc != null) {
                _dwgDoc.Editor.UpdateScreen();
            }
            // _dwgDocとそのDatabaseは終了しない
        }
        
        public ObjectId GetBlockId(string blockName) {
            ObjectId blkId;
            // The block table is opened read-only and disposed when the using block ends, after
            // its id for blockName has been read.
            using (BlockTable bt = _dwgDatabase.BlockTableId.GetObject(Itjp.Ijcad.DatabaseServices.OpenMode.ForRead) as BlockTable) {
                if (bt == null) {
                    throw new FileFormatException("BlockTableの取得に失敗しました。");
                }

                blkId = bt[blockName];
            }
            
            return blkId;
        }

        /// <summary>
        /// Reads the block file into a separate empty database and inserts it into the current one
        /// under blockName. If the file is missing, the read fails or the returned id is invalid,
        /// the finally block throws FileNotFoundException with the path, which replaces any return
        /// value or earlier exception.
        /// </summary>
        public ObjectId InsertBlock(string blockName) {
            bool isOk = false; // dwgDatabaseへの追加成功フラグ
            string blkPath = PathEx.BlockPath(blockName);

            try {
                ObjectId blkId = new ObjectId();

                if (!File.Exists(blkPath)) {
                    return blkId;
                }

                //別データベースから指定ブロック情報を取得
                using (Database blkDatabase = new Database(false, false)) {
                    blkDatabase.ReadDwgFile(blkPath, FileShare.Read, true, "");

                    // 現在のdwgDatabaseの定義ブロックに追加
                    blkId = _dwgDatabase.Insert(blockName, blkDatabase, true);
                    //※ 第３引数は、blkDatabaseの情報で、dwgDatabaseの同名情報を上書きするかどうかのフラグ。
                }

                isOk = blkId.IsValid;

                return blkId;
            } finally {
                if (!isOk) {
                    throw new FileNotFoundException("ブロックファイルがありません。", blkPath);
                }
            }
        }
    }
}
