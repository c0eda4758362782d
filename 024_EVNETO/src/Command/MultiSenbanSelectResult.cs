/*
 * Holds the outcome of one selection pass of the multi-wire-number command: a status, the
 * InsertMode chosen, selected object ids each paired with a point, and start and end points. The
 * factory methods set only Status and, for OK, Mode; entries are added afterwards with
 * AddObjectId.
 */
using System.Collections.Generic;
using System.Linq;

using Itjp.Ijcad.DatabaseServices;
using Itjp.Ijcad.EditorInput;
using Itjp.Ijcad.Geometry;

using EVNETO.Common.Utility;
using EVNETO.Command.Helper;
using EVNETO.PageObject;


namespace EVNETO.Command
{
    internal class MultiSenbanSelectResult
    {
        /// <summary>
        /// キャンセル結果を返す
        /// </summary>
        /// <returns></returns>
        static public MultiSenbanSelectResult CreateCancelResult()
        {
            return new MultiSenbanSelectResult()
            {
                Status = PromptStatus.Cancel,
            };
        }

        /// <summary>
        /// 必要情報を含めた結果を返す
        /// </summary>
        /// <returns></returns>
        static public MultiSenbanSelectResult CreateOKResult(InsertMode mode)
        {
            return new MultiSenbanSelectResult()
            {
                Status = PromptStatus.OK,
                Mode = mode,
            };
        }

        public PromptStatus Status;

        /// <summary>
        /// Exposed as an IEnumerable through Values; the same object id may appear more than once
        /// with different points.
        /// </summary>
        private readonly List<KeyValuePair<ObjectId, Point3d>> values =
            new List<KeyValuePair<ObjectId, Point3d>>();

        /// <summary>
        /// 基本点集合を取得
        /// </summary>
        public IEnumerable<KeyValuePair<ObjectId, Point3d>> Values
        {
            get
            {
                return this.values;
            }
        }

        /// <summary>
        /// 選択Values内のオブジェクト（重複取得無し）
        /// </summary>
        /// <returns></returns>
        public ObjectId[] GetObjectIds()
        {
            // Distinct collapses repeated ids, so two points picked on one object yield a single
            // id.
            return this.values.Select(entry => entry.Key).Distinct().ToArray();
        }

        /// <summary>
        /// モード
        /// </summary>
        public InsertMode Mode;

        public void AddObjectId(ObjectId objId, Point3d pos)
        {
            this.values.Add(new KeyValuePair<ObjectId, Point3d>(objId, pos));
        }

        /// <summary>
        /// 保有情報を解放する
        /// </summary>
        public void ClearObjects()
        {
            // Empties the id and point pairs; Status, Mode and the two points are left as they
            // are.
            this.values.Clear();
        }

        /// <summary>
        /// 基準座標
        /// </summary>
        public Point3d StartPoint;
        /// <summary>
        /// 基準座標
        /// </summary>
        public Point3d EndPoint;
    }
}
