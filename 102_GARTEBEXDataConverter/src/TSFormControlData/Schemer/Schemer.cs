using System.Collections.Generic;
using System.Xml.Linq;
using System;

namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer
{
    /// <summary>
    /// スキーマインターフェース
    /// </summary>
    public abstract partial class Schemer
    {

        #region delegate
        public delegate void DlgProgress(string name, int MoleculeCnt, int Denominator);
        #endregion

        /// <summary>
        /// XElement デシリアライズ
        /// </summary>
        /// <param name="xElement"></param>
        /// <param name="nSpaceList"></param>
        /// <returns></returns>
        /// <remarks>XElements をデシリアライズ化する</remarks>
        public abstract bool SetXElement(XElement xElement, List<XNamespace> nSpaceList);


    }
}
