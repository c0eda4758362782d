/*
 * Wraps a CAD drawing database so callers can create or load a drawing, run transactions on it,
 * save it back to its own file and release it through the dispose pattern. The wrapped Database is
 * created in the constructor and filled by one of the ReadDwgFile overloads. It is released only
 * by an explicit Dispose call; the finalizer just marks the object as disposed.
 */
using System;
using System.IO;

using Itjp.Ijcad.DatabaseServices;

using EVNETO.Common.Utility;
using EVNETO.Common.EVNETOApp;

namespace EVNETO.Common.Page
{
    /// <summary>
    /// 図面DB
    /// </summary>
    public class CadDatabase : IDisposable 
    {
        /// <summary>
        /// Dispose フラグ
        /// </summary>
        private bool Disposed;

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="buildDefaultDrawing"></param>
        public CadDatabase(bool buildDefaultDrawing)
        {
            // The Database exists from construction on, so other members can rely on it unless a
            // derived class replaces it through the protected setter.
            Database = new Database(buildDefaultDrawing, true);
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~CadDatabase()
        {
            // The finalizer passes false, so the wrapped Database is not touched on this path;
            // only the flag is set.
            Dispose(false);
        }
        
        /// <summary>
        /// リソースのリリース
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // After an explicit Dispose, finalization is suppressed so the finalizer does not run
            // Dispose(false) again later.
            GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// リソースのリリース
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // The flag turns repeated Dispose calls into no-ops, so the Database is disposed at
            // most once.
            if (!Disposed)
            {
                // Only the explicit path releases the managed Database, because other managed
                // objects may already be finalized when the finalizer runs.
                if (disposing)
                {
                    if (Database != null)
                    {
                        Database.Dispose();
                    }
                }

                Disposed = true;
            }
        }
        
        /// <summary>
        /// 図面DBの読込
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="fileSharing"></param>
        /// <param name="allowCPConversion"></param>
        /// <param name="password"></param>
        public void ReadDwgFile(string fileName,FileShare fileSharing, bool allowCPConversion, string password)
        {
            // Loads the file into the existing Database; the two overloads differ only in whether
            // sharing is given as a FileShare or a FileOpenMode.
            Database.ReadDwgFile(fileName, fileSharing, allowCPConversion, password);
        }
        
        /// <summary>
        /// 図面データベースの読込
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="mode"></param>
        /// <param name="allowCPConversion"></param>
        /// <param name="password"></param>
        public void ReadDwgFile(string fileName,FileOpenMode mode, bool allowCPConversion, string password)
        {
            Database.ReadDwgFile(fileName, mode, allowCPConversion, password);   
        }
        
        /// <summary>
        /// 図面Database
        /// </summary>
        public Database Database { get; protected set; }

        /// <summary>
        /// CAD 図面のトランザクションを開始する
        /// </summary>
        /// <returns></returns>
        public Transaction StartTransaction()
        {
            // A null Database is logged as fatal and raised as InvalidOperationException, so
            // callers never receive a null Transaction.
            if (Database != null)
            {
                return Database.TransactionManager.StartTransaction();
            }
            else {
                SystemManager.Instance.LOGGER.Fatal("DBがnullです");
                throw new InvalidOperationException("DBがnullです");
            }
        }

        /// <summary>
        /// 図面の保存
        /// </summary>
        public void Save()
        {
            if (Database != null)
            {
                // Saves to Database.Filename, the file the drawing was read from; with a null
                // Database nothing is saved and no error is raised.
                DwgInfoUtils.SaveAs(Database, Database.Filename, true);
            }
        }
    }
}
