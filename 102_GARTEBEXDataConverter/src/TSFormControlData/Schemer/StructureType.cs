/*
 * Holds the data kind, job name, company and station type, each read as a string attribute from an
 * XML element. All four start as empty strings. SetXElement replaces them through XmlAccesser in a
 * fixed order and turns any exception into a false result rather than letting it escape.
 */
using System;
using System.Collections.Generic;
using System.Xml.Linq;

namespace GARTEBEX.Data.Converter.TSFormControlData.Schemer
{
    public class StructureType : Schemer
    {
        #region constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public StructureType()
        {
            // Empty strings give each property a non-null starting value until SetXElement assigns
            // what it reads.
            this.Type = string.Empty;
            this.JobName = string.Empty;
            this.Company = string.Empty;
            this.StationType = string.Empty;

            return;
        }

        #endregion

        #region public variables
        /// <summary>
        /// [最新版]
        /// [xml att]データの種類
        /// </summary>
        private string _type;
        public string Type
        {
            get
            {
                return this._type;
            }
            set
            {
                this._type = value;
                return;
            }
        }

        /// <summary>
        /// [最新版]
        /// [xml att]案件管理番号
        /// </summary>
        private string _jobName;
        public string JobName
        {
            get { return this._jobName; }
            set { this._jobName = value; }
        }

        /// <summary>
        /// [最新版]
        /// [xml att]作成業者
        /// </summary>
        private string _company;
        public string Company
        {
            get { return this._company; }
            set { this._company = value; }
        }


        /// <summary>
        /// [Ver.1.10.6]
        /// [xml att]器材の種類
        /// </summary>
        private string _stationType;
        public string StationType
        {
            get
            {
                return this._stationType;
            }
            set
            {
                this._stationType = value;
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
                // Reads run top to bottom, so if one throws, the properties above it already hold
                // new values and those below keep their previous ones; for example, a failure on
                // Company leaves Type and JobName updated and Company and StationType unchanged.
                this.Type = XmlAccesser.GetAttributeValStr(xElement, Value.Type);
                this.JobName = XmlAccesser.GetAttributeValStr(xElement, Value.JobName);
                this.Company = XmlAccesser.GetAttributeValStr(xElement, Value.Company);
                this.StationType = XmlAccesser.GetAttributeValStr(xElement, Value.StationType);
                return true;
            }
            catch (Exception ex)
            {
                // The exception is discarded, so the caller sees only false and cannot tell which
                // properties were updated.
                return false;
            }

        }

    }
}
