/*
 * Holds one daily as-built measurement point, with its project, serial number, construction date,
 * tolerance setting title and slope flag, and derives display text from them. PointID resolves the
 * serial number through the project's concordance on every read and keeps no cached copy, so it
 * gives a name only once Project is set.
 */
using Brimeto.Vce.Coordinates;
using Brimeto.Vce.Interfaces.Client;

using GARTEBEX.ViewModel.Interfaces;

namespace GARTEBEX.ViewModel.Helpers
{
    /// <summary>
    /// <see cref="IDailyAsBuiltPoint"/>の実装クラスです。<para/>
    /// </summary>
    public class DailyAsBuiltPoint : IDailyAsBuiltPoint
    {
        #region フィールド

        /// <summary>
        /// Backing store for Project, which PointID reads on each get.
        /// </summary>
        private IProject project;

        #endregion フィールド



        #region プロパティー

        /// <summary>
        /// 作業中の<see cref="IProject"/>です。<para/>
        /// </summary>
        public IProject Project { get => project; set => project = value; }

        /// <summary>
        /// 計測点を特定するためのユニーク番号です。<para/>
        /// Project.Concordance.Lookupで使用できます。<para/>
        /// </summary>
        public uint PointSerialNumber { get; set; }

        /// <summary>
        /// 施工日です。<para/>
        /// </summary>
        public System.DateTime ConstructionDate { get; set; }

        /// <summary>
        /// 出来形計測で選択した出来形管理基準のタイトルです。<para/>
        /// </summary>
        public string ToleranceSetting { get; set; }

        /// <summary>
        /// 傾斜判定されているかどうかです。<para/>
        /// </summary>
        public bool IsSlope { get; set; }

        /// <summary>
        /// 出来形データの列に表示される点名です。<para/>
        /// </summary>
        public string PointID
        {
            get
            {
                // A null Project or Concordance short-circuits to null, and the as cast also gives
                // null when the lookup result is not a Point.
                var point = Project?.Concordance?.Lookup(PointSerialNumber) as Point;
                // Falls back to an empty string so the point-name column never receives null.
                return point != null ? point.PointID : string.Empty;
            }
        }

        /// <summary>
        /// 施工日の短い日付形式の文字列です。<para/>
        /// </summary>
        public string ConstructionDateText
        {
            // Formats with the current culture's short date pattern, so the same date can read
            // differently per locale.
            get { return ConstructionDate.ToShortDateString(); }
        }

        #endregion プロパティー
    }
}
