/*
 * Holds a file's creation date, change date and memo as read from attributes of an XML element.
 * The constructor gives both dates zero ticks and the memo an empty string. SetXElement overwrites
 * all three through XmlAccesser and reports success as a bool instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer
{
    public class FileInfo : Schemer
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public FileInfo()
        {
            // A DateTime built from zero ticks equals DateTime.MinValue, and it stays in place
            // until SetXElement assigns a value it has read.
            CreateDate = new DateTime(0);
            ChangeDate = new DateTime(0);
            Note = string.Empty;

            return;
        }

        #endregion

        #region public variables

        private DateTime _createDate;
        /// <summary>
        /// [xml att]データ作成日
        /// </summary>
        public DateTime CreateDate
        {
            get
            {
                return this._createDate;
            }
            set
            {
                this._createDate = value;
                return;
            }
        }

        private DateTime _changeDate;
        /// <summary>
        /// [xml att]データ変更日
        /// </summary>
        public DateTime ChangeDate
        {
            get
            {
                return this._changeDate;
            }
            set
            {
                this._changeDate = value;
                return;
            }
        }

        private string _note;
        /// <summary>
        /// [xml att]メモ
        /// </summary>
        public string Note
        {
            get
            {
                return this._note;
            }
            set
            {
                this._note = value;
                return;
            }
        }

        #endregion



        /// <summary>
        /// XElement デシリアライズ
        /// </summary>
        /// <param name="xElement"></param>
        /// <param name="nSpaceList"></param>
        /// <returns></returns>
        public override bool SetXElement(XElement xElement, List<XNamespace> nSpaceList)
        {
            try
            {
                // The three reads run in order, and any exception becomes a false result, so on
                // failure the properties already assigned keep their new values: if the ChangeDate
                // read throws, CreateDate is updated while ChangeDate and Note keep what they had.
                this.CreateDate = XmlAccesser.GetAttributeValDate(xElement, Value.CreateDate);
                this.ChangeDate = XmlAccesser.GetAttributeValDate(xElement, Value.ChangeDate);
                this.Note = XmlAccesser.GetAttributeValStr(xElement, Value.Note);

                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }

    }
}
