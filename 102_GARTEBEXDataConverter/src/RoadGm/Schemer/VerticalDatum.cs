/*
 * Reads a datum name and a height difference from two attributes of one XML element through the
 * XmlAccesser helpers, keeping the defaults when reading fails before an assignment.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace GARTEBEX.Data.Converter.RoadGm.Schemer
{
    public class VerticalDatum : Schemer
    {
        /// <summary>
        /// 垂直座標系名称
        /// </summary>
        private string stdName;

        public string StdName
        {
            get
            {
                return this.stdName;
            }
            set
            {
                this.stdName = value;
            }
        }

        /// <summary>
        /// TP基準面との高低差
        /// </summary>
        private double differToTP;

        public double DifferToTP
        {
            get
            {
                return this.differToTP;
            }
            set
            {
                this.differToTP = value;
            }
        }

        public VerticalDatum()
        {
            // The defaults are an empty name and a zero difference; they remain if SetXElement
            // throws before assigning them.
            this.StdName = string.Empty;
            this.DifferToTP = 0.0;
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
        public override bool SetXElement(XElement xElement, List<XNamespace> nSpaceList)
        {
            try
            {
                // Keys are KeyCode.YXE prefixed to a literal. The name is read before the
                // difference, so an exception while reading the difference returns false with
                // StdName already updated and DifferToTP unchanged.
                this.StdName = XmlAccesser.GetAttributeValStr(xElement, KeyCode.YXE + ("Lstdr" + "Gza^]xWr「adTm{ima|"));
                // Read as a double; a failure here lands in the catch below, which returns false
                // rather than rethrowing.
                this.DifferToTP = XmlAccesser.GetAttributeValDbl(xElement, KeyCode.YXE + ("zg{kxkdsEHQo[" + "hrlWnadTm{imRh"));
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
    }
}
