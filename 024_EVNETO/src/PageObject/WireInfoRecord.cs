/*
 * Extends the wire definition record with one wire element's data, all read from the same DataRow:
 * From and To points, terminal numbers, symbol handles, signal code, page node id and handle.
 * QueryWireInfo is the SQL that joins each DWG_WireElement row to its DWG_SenbanSymbol row. The
 * base and derived constructors can then both read their columns from one result row. The end
 * point is optional; the To properties report null when it is missing, and GetExtents then uses
 * the start point.
 */
using EVNETO.Common.EVNETOApp;
using EVNETO.Common.Page;
using EVNETO.Common.Utility;
using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.Geometry;
using System;
using System.Data;

namespace EVNETO.PageObject
{
    /// <summary>
    /// 配線の属性値と結線の情報はプロジェクトDBから取得する。
    /// </summary>
    public class WireInfoRecord : SenbanInfoRecord
    {
        #region 始点情報
        
        public string FromSymbolHandle { get; private set; }
        /// <summary>
        /// Null when the database column is null.
        /// </summary>
        public int? FromTerminalNo { get; private set; }
        
        public double FromX
        {
            get { return _startPoint.X; }
        }
        
        public double FromY
        {
            get { return _startPoint.Y; }
        }
        
        #endregion
        #region 終点情報
        
        public string ToSymbolHandle { get; private set; }
        public int? ToTerminalNo { get; private set; }
        
        public double? ToX
        {
            // Null when the row lacked either ToX or ToY.
            get { return _endPoint == null ? (double?)null : _endPoint.Value.X; }
        }
        
        public double? ToY
        {
            get { return _endPoint == null ? (double?)null : _endPoint.Value.Y; }
        }

        public Point3d FromPoint
        {
            get { return _startPoint; }
        }
        
        public Point3d? ToPoint
        {
            get { return _endPoint; }
        }

        #endregion
        
        #region コンストラクタ
        
        public WireInfoRecord(DataRow row) 
            : base(row)
        {
            this.FromSymbolHandle  = Misc.Field<string>(row, ProjectDBDef.DWG_WireElement.FromHandle);
            long? fromNumProperty  = Misc.Field<long?>(row, ProjectDBDef.DWG_WireElement.FromTerminalNo);
            // The long? column is cast to int?, and a null stays null.
            this.FromTerminalNo = fromNumProperty == null ? (int?)null : (int?)fromNumProperty;
            double fromX = Misc.Field<double>(row, ProjectDBDef.DWG_WireElement.FromX);
            double fromY = Misc.Field<double>(row, ProjectDBDef.DWG_WireElement.FromY);
            _startPoint = new Point3d(fromX, fromY, 0.0);            
            this.ToSymbolHandle  = Misc.Field<string>(row, ProjectDBDef.DWG_WireElement.ToHandle);
            long? toNumProperty = Misc.Field<long?>(row, ProjectDBDef.DWG_WireElement.ToTerminalNo);
            this.ToTerminalNo = toNumProperty == null ? (int?)null : (int?)toNumProperty;

            double? toX = Misc.Field<double?>(row, ProjectDBDef.DWG_WireElement.ToX);
            double? toY = Misc.Field<double?>(row, ProjectDBDef.DWG_WireElement.ToY);

            // An end point is stored only when both coordinates are present. If either is missing,
            // _endPoint stays null and so do ToX, ToY and ToPoint.
            if(toX != null && toY != null)
            {
                _endPoint = new Point3d(toX.Value, toY.Value, 0.0);
            }

            SignalCode = Misc.Field<string>(row, ProjectDBDef.DWG_WireElement.SignalCode);
            // _evnetoId is already set up by its field initializer, which runs before any
            // constructor body, so these assignments have an object to fill.
            _evnetoId.PageNodeId = Misc.Field<long>(row, ProjectDBDef.DWG_WireElement.PageNodeId);
            _evnetoId.Handle     = Misc.Field<string>(row, ProjectDBDef.DWG_WireElement.Handle);

            // Listに部品一覧を表示する時のみWireHandleカラムがあり、その場合は、WireHandleで部品一覧を作る
            if(row.Table.Columns.Contains("WireHandle"))
            {
                // This runs after the element Handle is read, so when the column exists WireHandle
                // replaces Handle; PageNodeId is left as read.
                _evnetoId.Handle = row.Field<string>("WireHandle");
            }
        }
        
        #endregion
        
        #region private メソッド
        
        #region public メソッド
        private Point3d _startPoint;
        /// <summary>
        /// Null when the element has no end point; GetExtents and the To properties rely on this.
        /// </summary>
        private Point3d? _endPoint;
        
        /// <summary>
        /// A missing end point collapses to the start point. For example, start (3,4) with end
        /// (1,9) gives min (1,4) and max (3,9); start (3,4) alone gives a zero-size box at (3,4).
        /// </summary>
        public Extents3d GetExtents()
        {                    
            var start = this._startPoint;
            var endPt = _endPoint ?? start;

            Point3d min = new Point3d(Math.Min(start.X, endPt.X), Math.Min(start.Y, endPt.Y), 0);
            Point3d max = new Point3d(Math.Max(start.X, endPt.X), Math.Max(start.Y, endPt.Y), 0);
            Extents3d ext = new Extents3d(min, max);
            
            return ext;
        }
        
        /// <summary>
        /// Read from the DWG_WireElement SignalCode column in the constructor.
        /// </summary>
        public string SignalCode { get; private set; }

        public EVNETOObjId EVNETOId { get { return _evnetoId; } }
        public long PageNodeId { get { return _evnetoId.PageNodeId; } }
        /// <summary>
        /// When the row had a WireHandle column, this is that value rather than the element's own
        /// Handle.
        /// </summary>
        public string Handle { get { return _evnetoId.Handle; } }

        private EVNETOObjId _evnetoId = new EVNETOObjId();
        
        /// <summary>
        /// The INNER JOIN matches each element's WireNoPageNodeId and WireNoHandle to a symbol's
        /// PageNodeId and Handle. Elements without a matching wire-number symbol are left out of
        /// the result. The text has no WHERE clause.
        /// </summary>
        public static readonly string QueryWireInfo =   "SELECT" +

                                                        string.Format( " W.{0}, W.{1}, W.{2},",
                                                        ProjectDBDef.DWG_WireElement.Handle,
                                                        ProjectDBDef.DWG_WireElement.PageNodeId,
                                                        ProjectDBDef.DWG_WireElement.WireNo) +

                                                        string.Format( " W.{0}, W.{1}, W.{2}, W.{3},",
                                                        ProjectDBDef.DWG_WireElement.FromX,
                                                        ProjectDBDef.DWG_WireElement.FromY,
                                                        ProjectDBDef.DWG_WireElement.FromHandle,
                                                        ProjectDBDef.DWG_WireElement.FromTerminalNo) +

                                                        string.Format( " W.{0}, W.{1}, W.{2}, W.{3}, W.{4},",
                                                        ProjectDBDef.DWG_WireElement.ToX,
                                                        ProjectDBDef.DWG_WireElement.ToY,
                                                        ProjectDBDef.DWG_WireElement.ToHandle,
                                                        ProjectDBDef.DWG_WireElement.ToTerminalNo,
                                                        ProjectDBDef.DWG_WireElement.SignalCode) +

                                                        string.Format( " N.{0}, N.{1}, N.{2}, N.{3}, N.{4}, N.{5}",
                                                        ProjectDBDef.DWG_SenbanSymbol.WireName,
                                                        ProjectDBDef.DWG_SenbanSymbol.Color,
                                                        ProjectDBDef.DWG_SenbanSymbol.Kind,
                                                        ProjectDBDef.DWG_SenbanSymbol.Width,
                                                        ProjectDBDef.DWG_SenbanSymbol.Desc,
                                                        ProjectDBDef.DWG_SenbanSymbol.WireNumberType) +

                                                        string.Format( " FROM {0} W",                         
                                                        ProjectDBDef.TableNames.DWG_WireElement) +

                                        string.Format( " INNER JOIN {0} N",
                                                        ProjectDBDef.TableNames.DWG_SenbanSymbol) +

                                                        string.Format( " ON (W.{0} = N.{1}", 
                                                        ProjectDBDef.DWG_WireElement.WireNoPageNodeId,
                                                        ProjectDBDef.DWG_SenbanSymbol.PageNodeId)+
                                                        
                                                        string.Format( " AND W.{0} = N.{1})", 
                                                        ProjectDBDef.DWG_WireElement.WireNoHandle,
                                                        ProjectDBDef.DWG_SenbanSymbol.Handle);
                                                        
        #endregion
                                                        
        #endregion
    }
}
