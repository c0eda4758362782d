/*
 * Stores the text content of one XML element as a single string, exposed through Value.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace GARTEBEX.Data.Converter.RoadGm.Schemer
{
    public class VerticalCoordinateSystem : Schemer
    {
        /// <summary>
        /// 垂直座標系名称
        /// </summary>
        private string systemName;

        /// <summary>
        /// Value reads and writes the systemName field, which starts as an empty string rather than
        /// null.
        /// </summary>
        public string Value
        {
            get
            {
                return this.systemName;
            }
            set
            {
                this.systemName = value;
            }
        }
        public VerticalCoordinateSystem()
        {
            this.Value = string.Empty;
        }

        /// <summary>
        /// XML要素からパラメータを設定する
        /// </summary>
        /// <param name="xElement">XML要素</param>
        /// <param name="nSpaceList">XML名前空間リスト</param>
        /// <returns>設定結果
        /// true:正常設定完了
        /// false:属性値が存在しない
        /// </returns>
        public override bool SetXElement(System.Xml.Linq.XElement xElement, List<System.Xml.Linq.XNamespace> nSpaceList)
        {
            try
            {
                // XElement.Value joins the text of the element and all its descendants. A null
                // element throws, which is turned into false and leaves Value unchanged.
                this.Value = xElement.Value;
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
    }
}
