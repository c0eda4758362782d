/*
 * Holds a file name and a second name string as an immutable pair. The constructor takes both, and
 * getter-only properties expose them.
 */
using System;

namespace GARTEBEX.Data.Converter.Dorsatra
{
    // ポイントクラウドデータクラス
    public class ExportPointCloudData
    {
        #region メンバー変数

        // ファイル名
        private string fileName;
        // 取込時の名称
        private string name;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// NTBridgeOBjectStore取込用クラス呼び出しのためのインスタンス
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <param name="name">名称</param>
        public ExportPointCloudData(string fileName, string name)
        {
            // No argument is validated. Null or empty values are stored and returned exactly as
            // passed.
            this.fileName = fileName;
            this.name = name;
        }

        #region プロパティ

        /// <summary>
        /// ファイル名
        /// </summary>
        public string FileName
        {
            get { return this.fileName; }
        }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            // Returns the name given at construction, unchanged.
            get { return this.name; }
        }

        #endregion
    }
}
