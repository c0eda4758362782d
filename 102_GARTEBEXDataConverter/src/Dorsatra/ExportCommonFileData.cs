/*
 * Holds a file name and a document title as an immutable pair of strings. Both are set once by the
 * constructor and are only readable afterwards through getter-only properties.
 */
using System;
using Newtonsoft.Json;

namespace GARTEBEX.Data.Converter.Dorsatra
{
    // ファイルデータクラス
    public class ExportCommonFileData
    {
        #region メンバー変数

        // ファイル名
        private string fileName;
        // ドキュメントタイトル
        private string documentTitle;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// NTBridgeOBjectStore取込用クラス呼び出しのためのインスタンス
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <param name="documentTitle">ドキュメントタイトル</param>
        public ExportCommonFileData(string fileName, string documentTitle)
        {
            // Neither argument is validated. Null or empty strings are stored exactly as given and
            // returned unchanged by the properties.
            this.fileName = fileName;
            this.documentTitle = documentTitle;
        }

        #region プロパティ

        /// <summary>
        /// ファイル
        /// </summary>
        public string FileName
        {
            // Read-only, because no setter exists and the field is assigned only in the
            // constructor.
            get { return this.fileName; }
        }

        /// <summary>
        /// ドキュメントタイトルプロパティ
        /// </summary>
        public string DocumentTitle
        {
            get { return this.documentTitle; }
        }

        #endregion
    }
}
