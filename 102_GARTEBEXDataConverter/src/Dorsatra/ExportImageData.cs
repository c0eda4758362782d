/*
 * Pairs an image file name with an array of Point3D values and rejects at construction any array
 * whose length is not 9. Once built, both values can only be read, though the array they share
 * stays writable element by element.
 */
using System;
using Newtonsoft.Json;

namespace GARTEBEX.Data.Converter.Dorsatra
{ 
    // イメージデータクラス
    public class ExportImageData
    {
        #region メンバー変数

        // ファイル名
        private string fileName;
        // 四隅の座標
        private Brimeto.Vce.Geometry.Point3D[] boundaryPoints;
        
        #endregion

        /// <summary>
        /// コンストラクタ
        /// NTBridgeOBjectStore取込用クラス呼び出しのためのインスタンス
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <param name="boundaryPoints">境界</param>
        public ExportImageData(string fileName, Brimeto.Vce.Geometry.Point3D[] boundaryPoints)
        {
            // The length check runs before any field is assigned. A wrong length throws
            // ArgumentException with the resource text. A null array throws NullReferenceException
            // here instead, when Length is read.
            if (boundaryPoints.Length != 9)
            {
                throw new ArgumentException(Resources.ResourceNTBridgeApi.ERROR50);
            }

            // The file name is not checked, so null or empty names are stored as given.
            this.fileName= fileName;
            // The array reference is kept, not copied. Later changes the caller makes to its
            // elements show through BoundaryPoints.
            this.boundaryPoints = boundaryPoints;
        }

        #region プロパティ

        /// <summary>
        /// ファイル
        /// </summary>
        public string FileName
        {
            get { return this.fileName; }
        }
        /// <summary>
        /// 画像を投影する測地系上の座標プロパティ
        /// </summary>
        public Brimeto.Vce.Geometry.Point3D[] BoundaryPoints
        {
            // Returns the stored array itself. Writing into it changes this object's points, but
            // the length stays 9 because arrays cannot be resized.
            get { return this.boundaryPoints; }
        }

        #endregion
    }
}
